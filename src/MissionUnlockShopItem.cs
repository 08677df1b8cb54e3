/*
 * Shop item that lets the player pay to finish a mission outright. The price is 5000 coins per
 * point of the mission's missionValue, and after payment the mission is force-finished.
 */
using UnityEngine;
using Conditions;

[System.Serializable]
public class MissionUnlockShopItem : BuyableShopItem
{
    public MissionUnlockShopItem(string customVarName, string descriptionName = "MissionUnlockShopItem") : base(customVarName, descriptionName)
    {
    }


    public override int GetPrice()
    {
        Mission mission = Singleton<MissionManager>.Instance.GetMissionByVarName(varName);

        // With no matching mission the price is 0, which makes the item not available to buy.
        if (mission == null)
        {
            return 0;
        }

        // A mission with missionValue 3 costs 3 * 5000 = 15000 coins.
        return mission.missionValue * 5000;
    }

    protected override void _PostBuy()
    {
        base._PostBuy();

        Mission mission = Singleton<MissionManager>.Instance.GetMissionByVarName(varName);

        if (mission != null)
        {
            Singleton<MissionManager>.Instance.ForceFinishMission(mission);
        }
    }
}
