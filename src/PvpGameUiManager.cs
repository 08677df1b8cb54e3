/*
 * Runs the in-match PvP overlay as a singleton. It shows a column of player icons whose vertical
 * positions follow each player's height, speech bubbles cloned from a template, and a countdown.
 * players[0] holds the own player and slots 1-3 hold up to three others from a PartyGroup, so
 * players needs at least four entries. InitGameParty puts icons at the bottom, UpdateGameParty
 * moves them, and OpenMessage layers bubbles using a rising depth counter that Show resets.
 */
using UnityEngine;

public class PvpGameUiManager : Singleton<PvpGameUiManager>
{
    [SerializeField]
    private GameObject[] players;

    [SerializeField]
    private GameObject talk;

    [SerializeField]
    private GameObject time;

    /// <summary>
    /// Next NGUI depth for bubbles, starting at 10. Each bubble takes two values, so later bubbles
    /// draw above earlier ones.
    /// </summary>
    private int message = 10;
    
    void Start ()
    {

    }
    
    void Update ()
    {
	
	}

    public void Show(bool f)
    {
        for(int i = 0; i < transform.childCount; i++){
            transform.GetChild(i).gameObject.SetActive(f);
        }
        
        time.SetActive(f);
		
		message = 10;
    }

    public void InitGameParty(GameData.PartyGroup info)
    {
        if (info.Own != null)
        {
            players[0].gameObject.SetActive(true);
            players[0].transform.FindChild("Icon").GetComponent<UITexture>().mainTexture = info.Own.Icon;
            // Icons start at local y 0, the bottom of the height track.
            players[0].transform.localPosition = new Vector3(players[0].transform.localPosition.x, 0f, players[0].transform.localPosition.z);
        }

        for(int i = 0; i < 3; i++)
        {
            // Slots past the others' count are hidden, so a party with two others leaves
            // players[3] off.
            if (i < info.Other.Count)
            {
                players[i + 1].gameObject.SetActive(true);
                players[i + 1].transform.FindChild("Icon").GetComponent<UITexture>().mainTexture = info.Other[i].Icon;
                players[i + 1].transform.localPosition = new Vector3(players[i + 1].transform.localPosition.x, 0f, players[i + 1].transform.localPosition.z);
            }
            else
            {
                players[i + 1].gameObject.SetActive(false);
            }
        }
    }

    public void UpdateGameParty(GameData.PartyGroup info)
    {
        if (info.Own != null)
        {
            players[0].transform.FindChild("Icon").GetComponent<UITexture>().mainTexture = info.Own.Icon;
            // Height is clamped to 0..LimitHeight and scaled onto 0..350 local units. A player at
            // or above the limit sits at y 350, and one at or below 0 sits at y 0.
            players[0].transform.localPosition = new Vector3(players[0].transform.localPosition.x, Mathf.Clamp(info.Own.Height, 0, PvpManager.LimitHeight) / PvpManager.LimitHeight * 350f, players[0].transform.localPosition.z);
        }

        for (int i = 0; i < 3; i++)
        {
            // Unlike InitGameParty, slots beyond the count are left as they are, not hidden.
            if (i < info.Other.Count)
            {
                players[i + 1].transform.FindChild("Icon").GetComponent<UITexture>().mainTexture = info.Other[i].Icon;
                players[i + 1].transform.localPosition = new Vector3(players[i + 1].transform.localPosition.x, Mathf.Clamp(info.Other[i].Height, 0, PvpManager.LimitHeight) / PvpManager.LimitHeight * 350f, players[i + 1].transform.localPosition.z);
            }
        }
    }

    public void OpenMessage(GameData.PartyGroup info, int id, string message)
    {
        NELogger.Log(id);

        GameObject g = null;
        // The id is checked against the own player and then each other player. A bubble is cloned
        // under each matching icon.
        if (info.Own != null && id == info.Own.Id)
        {
            g = Instantiate(talk) as GameObject;
            g.SetActive(true);
            g.transform.parent = players[0].transform;
            g.transform.localPosition = new Vector3(50f, 0f, 0f);
            g.transform.localScale = Vector3.one;

            // The sprite takes one depth and its label the next, so the text draws over its
            // background.
            g.GetComponent<UISprite>().depth = this.message++;
            // Here message is the string parameter, which hides the depth field reached as
            // this.message. Width is 55 plus 25 per character, so 4 characters give 155.
            g.GetComponent<UISprite>().width = 55 + 25 * message.Length;

            g.transform.FindChild("Label").GetComponent<UILabel>().depth = this.message++;
            g.transform.FindChild("Label").GetComponent<UILabel>().text = message;
        }

        for(int i = 0; i < 3; i++)
        {
            if (i < info.Other.Count && id == info.Other[i].Id)
            {
                g = Instantiate(talk) as GameObject;
                g.SetActive(true);
                g.transform.parent = players[i + 1].transform;
                g.transform.localPosition = new Vector3(50f, 0f, 0f);
                g.transform.localScale = Vector3.one;

                g.GetComponent<UISprite>().depth = this.message++;
                g.GetComponent<UISprite>().width = 55 + 25 * message.Length;

                g.transform.FindChild("Label").GetComponent<UILabel>().depth = this.message++;
                g.transform.FindChild("Label").GetComponent<UILabel>().text = message;
            }
        }

        // Only the bubble held in g, the last one created, is removed 4 seconds later. When no id
        // matched, nothing was created.
        if (g != null)
        {
            Destroy(g, 4f);
        }
    }

    public void Waiting(float t)
    {
        time.transform.FindChild("TimeWaiting").gameObject.SetActive(true);
        // The sprite name is the time rounded to a whole number, so 2.6 selects sprite "3".
        // MakePixelPerfect then sizes the widget to that sprite.
        time.transform.FindChild("TimeWaiting").GetComponent<UISprite>().spriteName = t.ToString("F0");
        time.transform.FindChild("TimeWaiting").GetComponent<UISprite>().MakePixelPerfect();
        // CloseTime hides the digit 0.9 s later, so each call shows its number only briefly.
        Invoke("CloseTime", 0.9f);
    }

    public void Starting()
    {
        time.transform.FindChild("TimeWaiting").gameObject.SetActive(false);
        time.transform.FindChild("TimeStarting").gameObject.SetActive(true);
        // The start banner is hidden again after 0.5 s by the same CloseTime.
        Invoke("CloseTime", 0.5f);
    }

    public void CloseTime()
    {
        time.transform.FindChild("TimeStarting").gameObject.SetActive(false);
        time.transform.FindChild("TimeWaiting").gameObject.SetActive(false);
    }
}
