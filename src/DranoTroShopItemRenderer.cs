/// <summary>
/// Shop item renderer whose GetColliderContainers returns an empty array, so it reports no collider
/// containers.
/// </summary>
public class DranoTroShopItemRenderer : ShopItemRenderer {

    public override UnityEngine.GameObject[] GetColliderContainers () {
        return new UnityEngine.GameObject[0];
    }
}
