/*
 * Runs the top bar of the PvP game screen as a singleton. Show swaps a set of older widgets for
 * the height, target height, rank and signal widgets, then fills them from PvpManager and the
 * floor's measured height. Each setter finds a named child label or sprite under its widget and
 * writes text or a fill amount into it. Log appends lines to a label.
 */
using UnityEngine;

public class PvpGameTopUiManager : Singleton<PvpGameTopUiManager>
{
    [SerializeField]
    private GameObject[] old;

    [SerializeField]
    private GameObject currentHeight;

    [SerializeField]
    private GameObject targetHeight;

    [SerializeField]
    private GameObject rank;

    [SerializeField]
    private GameObject signal;

    [SerializeField]
    private UILabel logLabel;

    void Start ()
    {

    }

    void Update ()
    {

    }

    public void Show(bool f)
    {
        for(int i = 0; i < old.Length; i++)
        {
            old[i].SetActive(!f);
        }

        currentHeight.SetActive(f);
        targetHeight.SetActive(f);
        rank.SetActive(f);
        signal.SetActive(f);

        SetTargetHeight((int)PvpManager.LimitHeight);
        // The real height is scaled by 10 and truncated to int before it gets an m suffix, so 1.57
        // is shown as 15m.
        SetHeight((int)(Singleton<BrickManager>.Instance.floor.GetComponent<Floor>().GetRealHeight() * 10f));
        SetSignal(Singleton<PvpManager>.Instance.Signal);
    }

    public void SetTargetHeight(int h)
    {
        targetHeight.transform.FindChild("Height").GetComponent<UILabel>().text = h.ToString() + "m";
    }

    public void SetHeight(int h)
    {
        currentHeight.transform.FindChild("Height").GetComponent<UILabel>().text = h.ToString() + "m";
    }

    public void SetRank(int r)
    {
        rank.transform.FindChild("Rank").GetComponent<UILabel>().text = r.ToString();
    }

    public void SetSignal(GameData.SignalLevel s)
    {
        // Only three levels change the fill: High fills the sprite, Middle fills it to 0.65 and
        // Low empties it. Any other value leaves the sprite as it was.
        switch(s)
        {
        case GameData.SignalLevel.High:
            signal.transform.FindChild("Signal").GetComponent<UISprite>().fillAmount = 1f;
            break;
        case GameData.SignalLevel.Middle:
            signal.transform.FindChild("Signal").GetComponent<UISprite>().fillAmount = 0.65f;
            break;
        case GameData.SignalLevel.Low:
            signal.transform.FindChild("Signal").GetComponent<UISprite>().fillAmount = 0f;
            break;
        }
    }

    public void Log(string s)
    {
        // The text only grows, gaining one line per call.
        logLabel.text += s + "\n";
    }
}
