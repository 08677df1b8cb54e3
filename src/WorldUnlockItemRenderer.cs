/*
 * Renders an UnlockMenuItem as a name label and an icon, each chosen by the item's unlocked flag.
 * The text comes from LanguageManager under the item's var name plus a locked or unlocked suffix,
 * and the icon prefab is loaded from Resources and added under the "Icon" child.
 */
using UnityEngine;
using Game.Progression;
using G;
using g;

public class WorldUnlockItemRenderer : MenuItemRenderer 
{
	UILabel text;
	protected GameObject iconContainer;
	
	protected override void _Init()
	{
		text = ChildFinder.FindInChildrenByName <UILabel>(this.gameObject, "Name Label");
		
		iconContainer = ChildFinder.FindChildByName(this.gameObject, "Icon");
	}
	
	protected override void _Cleanup()
	{
		// Do nothing.
	}
	
	public override void SetData(MenuItem model)
	{
		base.SetData(model);
		
		if (text != null)
		{
			if (worldUnlockItem.unlocked)
			{
				text.text = Singleton<LanguageManager>.Instance.GetById(worldUnlockItem.varName + Constants.kWorldUnlockedSuffix);
			}
			else
			{
				text.text = Singleton<LanguageManager>.Instance.GetById(worldUnlockItem.varName + Constants.kWorldLockedSuffix);
			}
		}
		
		_AddIcon();
	}
	
	protected virtual void _AddIcon()
	{
		string resourceName;
		// Unlocked items use a per-item resource keyed by var name, while locked items share one
		// resource.
		if (worldUnlockItem.unlocked)
		{
			resourceName = Singleton<ResourceManager>.Instance.GetResourceByName(worldUnlockItem.varName + Constants.kWorldUnlockItemXUnlockedResourceSuffix);
		}
		else
		{
			resourceName = Singleton<ResourceManager>.Instance.GetResourceByName(Constants.kWorldUnlockItemXLockedResource);
		}
		
		// No icon is added when ResourceManager returns null for the name.
		if (resourceName != null)
		{
			GameObject iconSprite = NGUITools.AddChild(iconContainer, (GameObject)Resources.Load(resourceName, typeof (GameObject)));
			_RemoveUIPanels(iconSprite);
			
			// Set the layer correctly.
			ChildFinder.SetLayerRecursively(iconSprite, this.gameObject.layer);
		}
	}
	
	protected UnlockMenuItem worldUnlockItem
	{
		// Null when the menu item is not an UnlockMenuItem.
		get { return _menuItem as UnlockMenuItem; }
	}
}
