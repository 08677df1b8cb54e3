/*
 * Builds a scrollable shop list from a MenuGroup. It sets the title label and shows only the
 * header whose picker matches the group's menu name. It then fills the grid with a leading blank
 * buffer, one prefab instance per visible item and a stretched trailing buffer, and asks the table
 * to reposition. Click and update events from ShopListItemRenderer items are passed on through
 * OnItemSelect and OnItemUpdated.
 */
using UnityEngine;
using System.Collections;
using Conditions;

public class ShopListRenderer : MonoBehaviour
{
    public System.Action<ShopListItemRenderer> OnItemSelect;
    public System.Action<ShopListItemRenderer> OnItemUpdated;

	/// <summary>
	/// Holds the instantiated item objects but not the two buffers; a new list is made on each
	/// SetData call.
	/// </summary>
	ArrayList _items;

	public void SetData(MenuGroup data) 
	{
		UILabel txt = gameObject.GetComponentInChildren<UILabel>();
		txt.text = Singleton<LanguageManager>.Instance.GetById(data.menuName);
		
		UIScrollView scrollView = GetComponentInChildren<UIScrollView>();
		GameObject table = g.ChildFinder.FindChildByName(gameObject, "Table");
		GameObject grid = g.ChildFinder.FindChildByName(table, "Grid");

		// hide all headers, then enable selected header
		ShopListHeader[] headers = gameObject.GetComponentsInChildren<ShopListHeader>();
		foreach (ShopListHeader header in headers) {
			header.gameObject.SetActive(header.menuPicker.selected == data.menuName);	
		}		

		_items = new ArrayList();
		ArrayList shopItems = new ArrayList ();
        
		// Drops MenuButtonItem entries and inactive ActivatableItem entries, keeping the rest in
		// menu order.
		foreach (G.MenuItem item in data.menuItems)
		{
			if (item is MenuButtonItem)
			    continue;
        
			if (item is ActivatableItem && !((ActivatableItem)item).isActive)
				continue;
        
			shopItems.Add(item);
		}

		int counter = 0;
        
		string blankBuffer = Singleton<ResourceManager>.Instance.GetResourceByName(Prefabs.SHOP_LIST_BLANK_BUFFER);
		GameObject o = NGUITools.AddChild (grid, (GameObject)Resources.Load(blankBuffer, typeof(GameObject)));
		// Names are prefixed with an increasing number from 100 so the grid orders children by
		// creation order; all prefixes stay three digits until 900 entries.
		o.name = (counter + 100) + o.name;
        
		counter++;
        
		foreach (G.MenuItem item in shopItems)
		{
			o = null;
            
			string resourceId = Singleton<ResourceManager>.Instance.GetResourceByName (item.id);
			o = NGUITools.AddChild(grid, (GameObject)Resources.Load(resourceId, typeof(GameObject)));

			// A missing instance is logged and skipped, and it does not use up a counter number.
			if (o == null) {
				NELogger.Log("Can't find resource: " + item);
				continue;
			}
            
			MenuItemRenderer itemRenderer = o.GetComponent<MenuItemRenderer>();
			
			if (itemRenderer != null) {
				itemRenderer.Init(item);
				
				if (itemRenderer is ShopListItemRenderer) {
				    ((ShopListItemRenderer)itemRenderer).Clicked += OnItemClicked;
				    ((ShopListItemRenderer)itemRenderer).Updated += HandleItemUpdated;
				}
				
				// setup scrollview for dragging
				if (scrollView != null) {
					// Each collider container gets a UIDragScrollView bound to this list's scroll
					// view, so dragging on an item scrolls the list.
					GameObject[] scrollContainers = itemRenderer.GetColliderContainers();
					foreach (GameObject scrollContainer in scrollContainers) {
						UIDragScrollView dragScroll = scrollContainer.AddComponent<UIDragScrollView>();
						dragScroll.scrollView = scrollView;
					}
				}
			}
            
			if (o != null)
			{
				_items.Add(o);
				// The leading buffer took 100, so the first item is named 101, the second 102, and
				// so on.
				o.name = (counter + 100) + o.name;
				counter++;
			}
		}

		string finalBuffer = Singleton<ResourceManager>.Instance.GetResourceByName (Prefabs.SHOP_LIST_BLANK_BUFFER);
		o = NGUITools.AddChild (grid, (GameObject)Resources.Load (finalBuffer, typeof(GameObject)));
		o.name = (counter + 100) + o.name;
		// The trailing buffer is stretched tenfold along Y.
		o.transform.localScale = new Vector3 (1, 10, 1);
		counter++;
        
		UIRelativeTable table2 = GetComponentInChildren<UIRelativeTable>();
		// Flags the table to lay out the newly added children.
		table2.repositionNow = true;
	}
    
    /// <summary>
    /// Passes the clicked renderer on to OnItemSelect; when nothing has subscribed, the click is
    /// ignored.
    /// </summary>
    void OnItemClicked (ShopListItemRenderer itemRenderer)
    {
        if (OnItemSelect != null) {
            OnItemSelect(itemRenderer);
        }        
    }
    
    void HandleItemUpdated(ShopListItemRenderer itemRenderer) {
        if (OnItemUpdated != null) {
            OnItemUpdated(itemRenderer);
        }
    }
}
