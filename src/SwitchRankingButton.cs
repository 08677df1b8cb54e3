/*
 * Toggle button that flips isTop on each click and reports the new value to subscribed handlers;
 * RankingListDialog uses it to choose the ranking view.
 */
using UnityEngine;

public class SwitchRankingButton : MonoBehaviour
{
    public bool isTop;
    public UILabel btnLabel;
    public delegate void SwitchClickHandler(bool isTop);
    private SwitchClickHandler switchRanking;
    public event SwitchClickHandler OnSwitchClickEvent
    {
        add { switchRanking += value; }
        remove { switchRanking -= value; }
    }

    private void OnClick()
    {
        // Flipped before notifying, so handlers receive the state after the click.
        isTop = !isTop;
        if(switchRanking != null)
        {
            switchRanking(isTop);
        }
    }
}
