/*
 * Lays out the sign-in strip from a PlayerSnapShot. Child slots are taken in hierarchy order, past
 * days are marked active, and the slot at signRewardLevel is styled as today.
 */
using UnityEngine;
using App.Levels;

public class SignRewardController : MonoBehaviour
{
    private SignReward[] signRewards;

    public void Init(PlayerSnapShot playerShot)
    {
        signRewards = GetComponentsInChildren<SignReward>();
        for (int i = 0; i < signRewards.Length; ++i)
        {
            signRewards[i].Init();
            // signRewardLevel is 1-based: with level 3, slots 0 and 1 are active and slot 2
            // becomes today.
            signRewards[i].SetActive(i + 1 < playerShot.signRewardLevel);
            // signCoinReward is read from index 1, so it needs one more element than there are
            // slots.
            signRewards[i].coinLabel.text = playerShot.signCoinReward[i + 1].ToString();
        }
        // SetToday comes after the loop because Init would otherwise reset its size and color.
        // Today's icon then depends on the IsSignButtonClick variable.
        signRewards[playerShot.signRewardLevel - 1].SetToday();
        signRewards[playerShot.signRewardLevel - 1].SetActive(Singleton<VarManager>.Instance.GetVar<bool>("IsSignButtonClick"));
    }
}
