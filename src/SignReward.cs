/*
 * One day slot of the sign-in reward strip. Init restores the normal 35-pixel day label, SetToday
 * enlarges it to 50 and relabels it, and SetActive shows or hides the active icon.
 */
using UnityEngine;

public class SignReward : MonoBehaviour
{
    public UISprite activeIconSprite;
    public UILabel dayLabel;
    public UILabel coinLabel;

    public void Init()
    {
        dayLabel.height = 35;
        dayLabel.width = 35;
        dayLabel.color = new Color32(83, 19, 8, 255);
    }

    public void SetActive(bool isActive)
    {
        activeIconSprite.enabled = isActive;
    }

    public void SetToday()
    {
        dayLabel.height = 50;
        dayLabel.width = 50;
        dayLabel.color = new Color32(176, 71, 51, 255);
        dayLabel.text = "今天";
    }
}
