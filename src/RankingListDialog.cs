/*
 * Shows a 30-slot ranking list that toggles between the player's own ranking window and the
 * overall top thirty. Open builds the rows and sends the first own-rank request, and each switch
 * click clears the rows and sends the other kind of request. OnRankingResponse copies the reply
 * into rankingList, and RankingToUI paints it, highlights the row whose account matches myAccount
 * and scrolls. The button stays disabled while a request is pending, and curStateBtnText holds the
 * label it shows once the reply arrives.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using App.Definitions;

public class RankingListDialog : Dialog
{
    #region Unity lifecircle

    /// <summary>
    /// switchBtnTop30 is the label set while the top list is shown and offers the player's own
    /// rank; switchBtnMe is the reverse.
    /// </summary>
    private const string switchBtnTop30 = "查看我的排名";
    private const string switchBtnMe = "查看Top30排名";
    private const string errName = "RankingErrorMessage";
    private const string loadRank = "加载中...";
    public const int rankID = 3;
    /// <summary>
    /// topNum is used only in the scroll formula, where maxRankNum - topNum gives the divisor 20.
    /// </summary>
    private const int topNum = 10;
    private const int maxRankNum = 30;
    private const int itemIdxInRankingList = 18;

    public UIDialogButton closeDialogBtn;
    public SwitchRankingButton switchRankingBtn;
    public UIGrid rankingGrid;
    public UIScrollView rankingScroll;
    public UIPanel rankingPanel;
    public UIScrollBar scrollBar;
    public UILabel errLabel;

    private string curStateBtnText = string.Empty;
    /// <summary>
    /// Set only by own-rank replies and kept across later top-list replies, so the player's row
    /// stays highlighted in both views.
    /// </summary>
    private string myAccount = string.Empty;

    /// <summary>
    /// rankingList holds the latest reply's rows, and rankItemList holds the 30 row components
    /// created in Open, indexed by row.
    /// </summary>
    private List<RankRecord> rankingList = new List<RankRecord>();
    private List<RankingScrollItem> rankItemList = new List<RankingScrollItem>();
        
    #endregion

    #region Public function

    public override void Open()
    {
        // All 30 rows are created up front and reused; later replies only rewrite their labels and
        // colors.
        for (int i = 0; i < maxRankNum; i++)
        {
            GameObject go = Singleton<ResourceManager>.Instance.InstantiateByName("RankingListItem", Vector3.zero, rankingGrid.gameObject);
            go.transform.localScale = new Vector3(1f, 1f, 1f);
            RankingScrollItem item = go.GetComponent<RankingScrollItem>();
            item.SetEmpty();
            rankItemList.Add(item);
        }

        // The first request goes through RalmeTor.GetMyRank, and its reply carries OpCode 6. Only
        // that reply sets myAccount, which is needed to highlight the player's own row.
        ReqRanking();
        curStateBtnText = switchBtnMe;
        switchRankingBtn.OnSwitchClickEvent += OnSwitchBtnClick;
        closeDialogBtn.OnClickEvent += CloseCallBack;
    }

    public override void Close()
    {
        closeDialogBtn.OnClickEvent -= CloseCallBack;
        switchRankingBtn.OnSwitchClickEvent -= OnSwitchBtnClick;
    } 

    #endregion

    #region Private function

    private void CloseCallBack ()
    {
        // Closing goes through an event named after this dialog rather than calling Close
        // directly.
        Singleton<EventManager>.Instance.DispatchEvent(new ParameterizedEvent("RankingListDialog", null));
    }

    /// <summary>
    /// isTop is the button's state after its toggle. True calls GetMyRank here, which asks RalmeTor
    /// for the whole top thirty. False returns to the RalmeTor.GetMyRank request.
    /// </summary>
    private void OnSwitchBtnClick(bool isTop)
    {
        // Blanks every row and restores the alternating backgrounds before the request, so stale
        // rows and the old highlight are gone while loading.
        errLabel.gameObject.SetActive(false);
        rankingList.Clear();
        for (int i = 0; i < maxRankNum; i++)
        {
            RankingScrollItem item = rankItemList[i];
            item.SetEmpty();
            if (i % 2 == 0)
            {
                item.background.color = new Color32(221, 173, 106, 255);
            }
            else
            {
                item.background.color = new Color32(217, 160, 88, 255);
            }
        }
        if (isTop)
        {
            GetMyRank();
        }
        else
        {
            ReqRanking();
        }
    }

    void ReqRanking()
    {
        // Asks for 15 own-rank entries of ranking type 1. The reply under OPCODE_GET_MY_RANK is
        // the one that sets myAccount.
        RalmeTor.GetMyRank(rankID, 1, 15, this, OnRankingResponse);
        curStateBtnText = switchBtnMe;
        switchRankingBtn.btnLabel.text = loadRank;
        // The button stays disabled until a reply arrives, which stops overlapping
        // requests.
        switchRankingBtn.GetComponent<UIButton>().isEnabled = false;
    }

    /// <summary>
    /// Both branches restore the label and re-enable the button, so a parse failure, reported as
    /// ERR_PARSE_FAILED, also unlocks it.
    /// </summary>
    private void OnRankingResponse(string response)
    {
        RalmeTorResponse content = new RalmeTorResponse(response);
        if (content.ErrCode == RalmeTorResponse.NO_ERR)
        {
            rankingList.Clear();
            switchRankingBtn.btnLabel.text = curStateBtnText;
            switchRankingBtn.GetComponent<UIButton>().isEnabled = true;
            ArrayList data = content.RankList;
            // An empty or missing list shows the localized error text and stops here. The rows
            // were already blanked in Open or by the switch click, and myAccount is not updated.
            if (data == null || data.Count <= 0)
            {
                errLabel.gameObject.SetActive(true);
                errLabel.text = Singleton<LanguageManager>.Instance.GetById(errName);
                return;
            }
            if (content.OpCode == RalmeTorResponse.OPCODE_GET_MY_RANK)
            {
                myAccount = content.MyAccount;
            }
            // At most 30 entries are kept even if the reply holds more; for example, 35 entries
            // fill rows 0 to 29.
            int num = Math.Min(data.Count, maxRankNum);
            for (int i = 0; i < num; ++i)
            {
                ServerRankEntry r = (ServerRankEntry)data[i];
                RankRecord item = new RankRecord();
                item.name = r.Name;
                item.rank = r.Rank;
                item.score = r.Score;
                item.account = r.Account;
                rankingList.Add(item);
            }
            if (rankingList.Count > 0)
            {
                // Only a whole-rank reply scrolls to the top; an own-rank reply scrolls to the
                // player's row.
                if (content.OpCode == RalmeTorResponse.OPCODE_GET_WHOLE_RANK)
                {
                    RankingToUI(true);
                }
                else
                {
                    RankingToUI(false);
                }
            }
        }
        else
        {
            // On failure, the existing rankingList is left as it was.
            NELogger.Log("ReqRanking failed: ret = " + content.ErrCode);
            switchRankingBtn.btnLabel.text = curStateBtnText;
            switchRankingBtn.GetComponent<UIButton>().isEnabled = true;
        }
    }

    void RankingToUI(bool isTop)
    {

        // myItemIndex is the 1-based position of the player's row, or 0 when no row matches. With
        // several matches the last one wins.
        int myItemIndex = 0;
        int i = 0;
        for (; i < maxRankNum && i < rankingList.Count; ++i)
        {
            RankingScrollItem item = rankItemList[i];
            // rankLabel.text must be set before UpdateUI, which positions the row from the length
            // of that text.
            item.rankLabel.text = rankingList[i].rank.ToString();
            item.nameLabel.text = rankingList[i].name;
            item.scoreLabel.text = rankingList[i].score.ToString();
            item.scoreLabel.color = new Color32(150,91,47,255);

            item.UpdateUI(rankingList[i].rank);
            // The player's row gets a darker background and light text, while other rows get
            // alternating backgrounds by index parity.
            if (myAccount == rankingList[i].account)
            {
                item.background.color = new Color32(189, 110, 37, 255);
                item.scoreLabel.color = new Color32(255, 249, 217, 255);
                item.nameLabel.color = new Color32(255, 249, 217, 255);
                item.rankLabel.color = new Color32(255, 249, 217, 255);
                myItemIndex = i + 1;
            }
            else
            {
                item.scoreLabel.color = new Color32(149, 91, 47, 255);
                item.nameLabel.color = new Color32(73, 7, 0, 255);
                item.rankLabel.color = new Color32(149, 91, 47, 255);
                if (i % 2 == 0)
                {
                    item.background.color = new Color32(221,173,106,255);
                }
                else
                {
                    item.background.color = new Color32(217,160,88,255);
                }
            }
        }

        NELogger.Log("RankingList ¼õÉ££º" + (rankItemList.Count - i));
        // Rows past the received entries are blanked, so a shorter reply leaves no rows from the
        // previous one.
        for (; i < rankItemList.Count; ++i)
		{
            RankingScrollItem item = rankItemList[i];
		    item.SetEmpty();
            if (i % 2 == 0)
            {
                item.background.color = new Color32(221, 173, 106, 255);
            }
            else
            {
                item.background.color = new Color32(217, 160, 88, 255);
            }
		}


        if (isTop)
        {
            ScrollToY(0);
        }
        else
        {
            ScrollToY(myItemIndex);
        }
    }

    void ScrollToY(int target = 0)
    {
        NELogger.Log("Scroll To Y: " + target);
        // Maps a row position to a scrollbar value of (target - 5) / 20, so row 15 gives 0.5 and
        // row 25 gives 1.
        scrollBar.value = (target - 5) / ((float)(maxRankNum - topNum));
    }

    /// <summary>
    /// Requests the whole ranking through GetWholeRank with start 1 and num 30, then locks the
    /// button as ReqRanking does.
    /// </summary>
    void GetMyRank()
    {
        RalmeTor.GetWholeRank(rankID, 1, 1, maxRankNum, this, OnRankingResponse);
        curStateBtnText = switchBtnTop30;
        switchRankingBtn.btnLabel.text = loadRank;
        switchRankingBtn.GetComponent<UIButton>().isEnabled = false;
    }
    #endregion
}
