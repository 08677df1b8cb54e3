/*
 * Instantiates a WorldScoreBoard for each name in WorldManager.worldNames, 2000 units apart along
 * x and 40 units up, then scrolls the "World List Collection" child to the current world index in
 * Start. Setting worldIndex scrolls again. The spacing matches WorldItemListContainer, so index n
 * brings the nth board to x 0.
 */
using System.Collections.Generic;
using UnityEngine;
using App.Levels;
using g;

public class WorldScoreBoardContainer : MonoBehaviour 
{
	const float kWorldScoreBoardDistance = 2000;
	
	GameObject _worldListContainer;
	Dictionary<string, WorldItemList> _worldListDict;
	
	public float worldIndex
	{
		set { _ScrollToWorldScoreBoard (value); }
	}
	
	void Start () 
	{
		_worldListContainer = ChildFinder.FindChildByName(this.gameObject, "World List Collection");
		
		_CreateWorldScoreBoards();
		
		_ScrollToWorldScoreBoard(Singleton<WorldManager>.Instance.currentWorldIndex);
	}
	
	void OnDestroy()
	{
	}
	
	void _CreateWorldScoreBoards()
	{
		int i = 0;
		foreach (string name in Singleton<WorldManager>.Instance.worldNames)
		{
			World world = Singleton<WorldManager>.Instance.GetWorldByName(name);
			GameObject worldScoreBoard = _CreateWorldScoreBoard(((float)i) * kWorldScoreBoardDistance);
			if (worldScoreBoard != null)
			{
				WorldScoreBoard worldScoreBoardComp = worldScoreBoard.GetComponent<WorldScoreBoard>();
				if (worldScoreBoardComp)
				{
					worldScoreBoardComp.world = world;
				}
			
				// Only successful boards advance i, so no position is left empty.
				i++;
			}
			else
			{
				NELogger.LogError("Could not create world item list for world: " + world.id + ". please check if resource for an item list has been set.");
			}
		}
	}
	
	GameObject _CreateWorldScoreBoard(float xPos)
	{
		GameObject worldScoreBoard = (GameObject)Instantiate(Singleton<ResourceManager>.Instance.GetByName("WorldScoreBoardX"));
		
		if (worldScoreBoard != null)
		{
			worldScoreBoard.transform.parent = _worldListContainer.transform;
			worldScoreBoard.transform.localScale = Vector3.one;
			worldScoreBoard.transform.localPosition = new Vector3(xPos, 40.0f, 0.0f);
		}
		
		return worldScoreBoard;
	}
	
	void _ScrollToWorldScoreBoard(float worldIndex)
	{
		// Index 2 moves the collection to x -4000, bringing the board created at x 4000 to x 0.
		_worldListContainer.transform.localPosition = new Vector3(-worldIndex * kWorldScoreBoardDistance, 0.0f, 0.0f);
	}
}
