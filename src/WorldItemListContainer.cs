/*
 * Instantiates one WorldItemList per name in WorldManager.worldNames under the "World List
 * Collection" child, spaces them 2000 units apart along x, and keys them by world id. Scrolling
 * moves the collection so that the chosen index sits at x 0. A scroller-pull event makes every
 * list update its table.
 */
using System.Collections.Generic;
using UnityEngine;
using App.Levels;
using G;
using g;

public class WorldItemListContainer : MonoBehaviour 
{
	/// <summary>
	/// Horizontal spacing between lists; the same factor converts an index into a scroll offset.
	/// </summary>
	const float kWorldItemListDistance = 2000;
	
	GameObject _worldListContainer;
	Dictionary<string, WorldItemList> _worldListDict;
	
	public float worldIndex
	{
		set { _ScrollToWorldItemList (value); }
	}
	
	public WorldItemList currentWorldItemList
	{
		// Looks up the list for the world id stored in the current-world-scene var.
		get { return _worldListDict[Singleton<VarManager>.Instance.GetVar<string>(Constants.kCurrentWorldSceneVarName)]; }
	}

	void Start () 
	{
		_worldListContainer = ChildFinder.FindChildByName(this.gameObject, "World List Collection");
		
		_CreateWorldItemLists();
		
		_ScrollToWorldItemList(Singleton<WorldManager>.Instance.currentWorldIndex);
		
		Singleton <EventManager>.Instance.AddEventListener(Constants.kScrollerPullEventName, _HandleScrollerPull);
	}
	
	void OnDestroy()
	{
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(Constants.kScrollerPullEventName, _HandleScrollerPull);
		}
	}
	
	public void UpdateLists()
	{
		if (_worldListDict != null)
		{
			foreach (WorldItemList list in _worldListDict.Values)
			{
				list.UpdateTable();
			}
		}
	}

	void _CreateWorldItemLists()
	{
		_worldListDict = new Dictionary<string, WorldItemList>();
		int i = 0;
		foreach (string name in Singleton<WorldManager>.Instance.worldNames)
		{
			World world = Singleton<WorldManager>.Instance.GetWorldByName(name);
			GameObject worldItemListContainer = _CreateWorldItemListContainer(((float)i) * kWorldItemListDistance);
			if (worldItemListContainer != null)
			{
				WorldItemList worldItemList = worldItemListContainer.GetComponent<WorldItemList>();
				if (worldItemList)
				{
					worldItemList.world = world;
				}
				
				// Dictionary.Add throws on a repeated key, so world ids must be unique.
				_worldListDict.Add(world.id, worldItemList);
			
				// i advances only when a list was created, so a failed instantiation leaves no gap
				// at its x position.
				i++;
			}
			else
			{
				NELogger.LogError("Could not create world item list for world: " + world.id + ". please check if resource for an item list has been set.");
			}
		}
	}
	
	GameObject _CreateWorldItemListContainer(float xPos)
	{
		GameObject worldItemListContainer = (GameObject)Instantiate(Singleton<ResourceManager>.Instance.GetByName("WorldItemListX"));
		
		if (worldItemListContainer != null)
		{
			worldItemListContainer.transform.parent = _worldListContainer.transform;
			worldItemListContainer.transform.localScale = Vector3.one;
			worldItemListContainer.transform.localPosition = new Vector3(xPos, 0.0f, 0.0f);
		}
		
		return worldItemListContainer;
	}
	
	void _ScrollToWorldItemList(float worldIndex)
	{
		// A fractional index gives an in-between position: index 1.5 puts the collection at x
		// -3000, halfway between the second and third lists.
		_worldListContainer.transform.localPosition = new Vector3(-worldIndex * kWorldItemListDistance, 0.0f, 0.0f);
	}
	
	void _HandleScrollerPull(EventData notification)
	{
		UpdateLists();
	}
}
