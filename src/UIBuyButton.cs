/*
 * Sets a buy button's label and, when backgrounds are assigned, resizes every background sprite
 * and the box collider to the label width plus both paddings. For example, label 80 with paddings
 * 10 and 10 gives width 100.
 */
using UnityEngine;

public class UIBuyButton : MonoBehaviour {

    public UILabel label;
    public GameObject[] backgrounds;
    public int paddingLeft;
    public int paddingRight;

    public void SetLabelText(string text){
        label.text = text;
        if(backgrounds != null && backgrounds.Length > 0) {
            int newWidth = label.width + paddingLeft + paddingRight;
            foreach(GameObject background in backgrounds){
                UISprite sprite = background.GetComponent<UISprite>();
                if(sprite != null)
                    sprite.SetDimensions(newWidth, sprite.height);
            }

            //update collider
            BoxCollider boxCollider = gameObject.GetComponent<BoxCollider>();

            Vector3 size = boxCollider.size;
            size.x = newWidth;
            boxCollider.size = size;

            Vector3 center = boxCollider.center;
            // The center is set to minus half the width, so the collider spans from -newWidth to 0
            // on X; width 120 gives center -60.
            center.x = -newWidth/2;
            boxCollider.center = center;

        }
    }

}
