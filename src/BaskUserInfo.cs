/*
 * Fills the nickname label once at start, and shows the UID with its prefix unless it equals
 * Constant._VOID_INDEX_ID.
 */
using UnityEngine;

public class BaskUserInfo : MonoBehaviour
{
    public UILabel idLabel;
    public UILabel nameLabel;

    // Use this for initialization
    void Start()
    {
        nameLabel.text = Singleton<SettingsManager>.Instance.nickname;

        string uid = Singleton<SettingsManager>.Instance.playerUID;
        // In that case the ID label is hidden, and the name label is moved to (-40,-10) with font
        // size 25.
        if (uid == Constant._VOID_INDEX_ID) {
          idLabel.gameObject.SetActive( false );
          nameLabel.gameObject.transform.localPosition = new Vector3(-40,-10);
          nameLabel.fontSize = 25;
        } else {
          idLabel.text = Constant._ID + uid;
        }
    }
}
