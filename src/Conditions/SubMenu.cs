using UnityEngine;

namespace Conditions
{
	/// <summary>
	/// Fills its object (a UIRelativeTable) with one entry per item of a menu group, each made
	/// from the resource named by the item's id; what it held before is removed.
	/// </summary>
	public class SubMenu : MonoBehaviour
	{
		public UIScrollView draggablePanel;

		public void CreateSubMenu(MenuGroup menuGroup)
		{
			foreach (Transform child in transform)
			{
				Destroy(child.gameObject);
			}

			foreach (MenuItem item in menuGroup.menuItems)
			{
				if (item is ActivatableItem && !((ActivatableItem)item).isActive)
					continue;

				// As in ShopListRenderer, an item whose template is not a resource is left out.
				GameObject prefab = Singleton<ResourceManager>.Instance.GetByName(item.id);
				if (prefab == null)
				{
					NELogger.Log("Can't find resource: " + item.id);
					continue;
				}

				GameObject entry = NGUITools.AddChild(gameObject, prefab);
				MenuItemRenderer itemRenderer = entry.GetComponent<MenuItemRenderer>();
				if (itemRenderer == null)
					continue;

				itemRenderer.Init(item);

				// Dragging on an entry scrolls the menu.
				if (draggablePanel != null)
				{
					foreach (GameObject container in itemRenderer.GetColliderContainers())
					{
						container.AddComponent<UIDragScrollView>().scrollView = draggablePanel;
					}
				}
			}

			GetComponent<UIRelativeTable>().repositionNow = true;
		}
	}
}
