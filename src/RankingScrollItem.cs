/*
 * One row of the ranking list. It shows or clears the rank, name and score labels, picks a medal
 * and a portrait sprite from the rank, and shifts the label and portrait block right when the rank
 * text is long.
 */
using UnityEngine;

public class RankingScrollItem : MonoBehaviour
{
    private const string headStr = "gph_icon_outfit_";
    public UILabel rankLabel;
    public UILabel nameLabel;
    public UILabel scoreLabel;
    public GameObject userObj;
    public UISprite photo;
    public UISprite background;
    public UISprite rankOrn;
    string[] boyImageName = { "Boy_1", "Boy_2", "Boy_3", "Boy_4", "Boy_5", "Boy_6", "Boy_7" };
    string[] lockName = { "Gold", "Silver", "Bronze" };

    private const int startGridOffset = -230;
    private const int startGridUnitOffset = -170;


	void Start () 
    {
        AdjustPosition();
	}

    private void AdjustPosition()
    {
        // Rank text of three or more characters shifts both parts right. For example, "123" puts
        // rankLabel at -230 + 18 = -212 and userObj at -170 + 36 = -134, while one or two
        // characters use the base offsets.
        if (rankLabel.text.Length - 2 > 0)
        {
            NETools.SetTranPosX(rankLabel.transform, startGridOffset + rankLabel.text.Length * 6);
            NETools.SetTranPosX(userObj.transform, startGridUnitOffset + rankLabel.text.Length * 12);
        }
        else
        {
            NETools.SetTranPosX(rankLabel.transform, startGridOffset);
            NETools.SetTranPosX(userObj.transform, startGridUnitOffset);
        }
    }

    public void SetEmpty()
    {
        rankLabel.text = string.Empty;
        userObj.SetActive(false);
        nameLabel.text = string.Empty;
        rankOrn.gameObject.SetActive(false);
        scoreLabel.text = string.Empty;
    }
    public void UpdateUI(int rank)
    {
        userObj.SetActive(true);
        int change;
        // Ranks 1 to 3 get the matching medal and a fixed portrait; rank 2 gives Silver and Boy_2.
        // This branch needs a rank of at least 1.
        if (rank <= 3)
        {
            change = rank - 1;
            rankOrn.gameObject.SetActive(true);
            rankOrn.spriteName = lockName[rank - 1];

        }
        else
        {
            // Other ranks get a random portrait from the seven names, chosen again on every
            // refresh.
            change = Random.Range(0, boyImageName.Length);
            rankOrn.gameObject.SetActive(false);
        }
        string image = boyImageName[change];
        photo.spriteName = headStr + image;
        AdjustPosition();
    }

}
