using UnityEngine;

/// <summary>
/// Things needed to correctly create and position a shop list header.
/// </summary>
public class ShopListHeader : MonoBehaviour {

    /// <summary>
    /// Picks the sub menu this header belongs to.
    /// </summary>
    public SubMenuPicker menuPicker = new SubMenuPicker();
}
