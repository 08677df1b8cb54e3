/*
 * Builds and sizes the table shown for one World. Once the world is unlocked and its unlock has
 * been shown, the table lists rank and missions; otherwise it is a lock table listing what the
 * previous world's level unlocks. Setting world subscribes to that world's Completed and Failed
 * events and to event-manager events, then refreshes. A refresh first tweens the header sprite to
 * its base height and, when that tween completes, rebuilds the contents; when the table
 * repositions, the header is tweened again to fit the measured contents. Every frame of a height
 * tween also resizes the table panel's clip region so it follows the header.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using App.Definitions;
using App.Levels;
using Authentication;
using Conditions;
using Game.Progression;
using G;
using g;


public class WorldItemList : MonoBehaviour
{
	public event Action<World> MissionFinishedForWorld;
	
	/// <summary>
	/// Padding added to the measured table height to get the header height: 80 without a visible
	/// diploma seal and 55 with one. 80 is also the height a refresh shrinks the header to before
	/// rebuilding.
	/// </summary>
	const float kNoDiplomaHeightticky = 80.0f;
	const float kHasDiplomaHeighticky = 55.0f;
	
	Color lockChainColor = new Color(0.737254902f, 0.13725491f, 0.2901960784f);
	Color rankLevelColor = new Color(0.2901960784f, 0.03137255f, 0.003921569f);
	
	World _world;
	bool _init = false;
	
	GameObject _header;
	UISprite _headerSprite;
	
	UIPanel _tablePanel;
	/// <summary>
	/// Offset captured in _Init so the panel's clip height can track the header height one for one;
	/// it is used in _HandleTableHeightUpdate.
	/// </summary>
	float _panelToHeaderYDiff;
	
	UIDelegateButton _dailyButton;
	
	public World world
	{
		get { return _world; }
		set { _SetWorld(value); }
	}
	
	public MissionRenderer[] missionRenderers
	{
		get { return _missions.ToArray(); }
	}
	
	SubMenu _subMenu;
	UIRelativeTable _relativeTable;
	/// <summary>
	/// Mission renderers currently subscribed to. The list is filled after a new rank-and-missions
	/// table is built, and entries are removed as missions become unavailable or are finished.
	/// </summary>
	List<MissionRenderer> _missions;
	
	void Start()
	{
		if (!_init)
		{
			_Init();
		}
	}
	
	void OnDestroy()
	{
		if (_world != null)
		{
			_world.Completed -= _HandleLevelResult;
			_world.Failed -= _HandleLevelResult;
			
			if (Singleton<EventManager>.exists)
			{
				Singleton<EventManager>.Instance.RemoveEventListener(_world.id + Constants.kParentWorldFinishedEventPostfix, _HandleParentWorldFinished);
				Singleton<EventManager>.Instance.RemoveEventListener(CastStartEvent.SHOW_DIPLOMA, _HandleDiplomaShow);
				Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.LEVEL_UP_COMPLETED, _HandleLevelEarned);
				Singleton<EventManager>.Instance.RemoveEventListener(Constants.kHasViewedDailyVarName, _HandleHideDaily);
			}
		}
		
		if (_relativeTable)
		{
			_relativeTable.onReposition -= _TableReposition;
		}
		
		if (_dailyButton != null)
		{
			_dailyButton.Release -= _OnDailyButtonReleased;
		}
	}
	
	void _Init()
	{
		if (_init) return;
		
		_header = ChildFinder.FindChildByName(this.gameObject, "Header");
		_headerSprite = _header.GetComponent <UISprite>();
		
		GameObject daily = ChildFinder.FindChildByName(this.gameObject, "Daily");
		// The daily button is wired only while the daily-viewed var exists and is false; otherwise
		// the Daily object is hidden.
		if (Singleton<VarManager>.Instance.HasVar(Constants.kHasViewedDailyVarName) && !Singleton<VarManager>.Instance.GetVar <bool>(Constants.kHasViewedDailyVarName))
		{
			_dailyButton = daily.AddComponent <UIDelegateButton>();
			_dailyButton.Release += _OnDailyButtonReleased;
		}
		else
		{
			daily.SetActive(false);
		}
		
		_tablePanel = ChildFinder.FindInChildrenByName <UIPanel>(this.gameObject, "Table Panel");
		
		float headerY = _header.transform.localPosition.y;
		float headerHeight = _headerSprite.height;
		float panelY = _tablePanel.transform.localPosition.y;
		float panelClippedHeight = _tablePanel.baseClipRegion.w;
		// Example: a header of height 300 at y 0 and a panel clip of height 200 at y -50 give 300
		// - 0 - (200 + 50) = 50. At a header height of 300, the update formula then gives back 300
		// - 50 - 50 = 200, the starting clip height.
		_panelToHeaderYDiff = headerHeight - headerY - (panelClippedHeight - panelY);
		
		_subMenu = _tablePanel.gameObject.GetComponentInChildren <SubMenu>();
		_relativeTable = _subMenu.gameObject.GetComponent <UIRelativeTable>();
		
		Singleton <EventManager>.Instance.AddEventListener(CastStartEvent.SHOW_DIPLOMA, _HandleDiplomaShow);
		Singleton<EventManager>.Instance.AddEventListener(Constants.kHasViewedDailyVarName, _HandleHideDaily);
		
		_init = true;
	}
	
	public void UpdateTable()
	{
		_RefreshTable();
	}
	
	void _RefreshTable()
	{
		if (!_init) _Init();
		
		// The tween's completion calls _UpdateTableContents by name, so the contents are rebuilt
		// only after the header has reached the base height.
		_TweenHeaderHeight(kNoDiplomaHeightticky, "_UpdateTableContents");
	}
	
	void _TweenHeaderHeight(float newHeight, string callback = "")
	{
		if (!_init) _Init();
		
		// Stops any running tween on this object so that two height tweens never drive the header
		// at once.
		iTween.Stop(this.gameObject);
		
		Hashtable hash = new Hashtable();
		hash.Add("from", (float)_headerSprite.height);
		hash.Add("to", newHeight);
		hash.Add("time", 0.3f);
		hash.Add("easetype", iTween.EaseType.easeOutExpo);
		hash.Add("ignoretimescale", true);
		// onupdate hands each interpolated float to _HandleTableHeightUpdate, and ignoretimescale
		// keeps the tween running even when the time scale is zero.
		hash.Add("onupdate", "_HandleTableHeightUpdate");
		hash.Add("onupdatetarget", this.gameObject);
		
		if (!string.IsNullOrEmpty(callback))
		{
			hash.Add("oncomplete", callback);
			hash.Add("oncompletetarget", this.gameObject);
		}
		
		iTween.ValueTo(this.gameObject, hash);
	}
	
	void _HandleTableHeightUpdate(float height)
	{
		float headerHeight = height;
		_headerSprite.height = (int)height;
		
		float currentPanelY = _tablePanel.transform.localPosition.y;
		// The clip height follows the header. With the cached offset of 50 and a panel y of -50, a
		// header of 400 gives a clip height of 400 - 50 - 50 = 300.
		float newClippedHeight = headerHeight + currentPanelY - _panelToHeaderYDiff;
		
		DiplomaRenderer diploma = _relativeTable.GetComponentInChildren <DiplomaRenderer>();
		// With a visible diploma seal the clip grows by 25, but only when the computed height
		// already exceeds 25; a tiny or negative height is left as it is.
		if (diploma != null && diploma.sealVisible)
		{
			float addTo = 25.0f;
			if (newClippedHeight > addTo)
			{
				newClippedHeight += addTo;
			}
		}
		
		Vector4 region = _tablePanel.baseClipRegion;
		region.w = newClippedHeight;
		// NGUI clip regions are centred, so placing the centre at minus half the height keeps the
		// top edge at the panel origin and lets the clip grow downward.
		region.y = -newClippedHeight/2;
		_tablePanel.baseClipRegion = region;
	}
	
	void _UpdateTableContents()
	{
		if (world == null) return;
		
		// The reposition handler is attached only while the table has no children, which is before
		// the first build.
		if (_relativeTable.children.Count <= 0)
		{
			_relativeTable.onReposition += _TableReposition;
		}
		
		if (world.unlocked && world.unlockShown)
		{
			// WorldManager may already hold a menu group for this world. If so, that group is
			// reused as it is and mission renderers are not re-registered.
			MenuGroup group = Singleton <WorldManager>.Instance.GetMenuGroup(world.id);
			if (group == null)
			{
				MenuGroup worldTable = new MenuGroup("Rank and Missions table", -1);
				
				// Row order: the world button, one item per mission found under the three mission
				// var names, a no-missions text if none were found, then the best score item.
				worldTable.AddMenuItem(new MenuButtonItem(world.id, Constants.kMainMenuTextVarName));
				
				// It's possible something went wrong and there are no missions (scene may have null references, etc)
				int missionCount = 0;
				if (Singleton<MissionManager>.Instance.GetMissionByVarName(world.id + Constants.kMissionOneVarName) != null)
				{
					worldTable.AddMenuItem(new MissionMenuItem(world.id + Constants.kMissionOneVarName, Constants.kMissionXVarName));
					missionCount++;
				}
				
				if (Singleton<MissionManager>.Instance.GetMissionByVarName(world.id + Constants.kMissionTwoVarName) != null)
				{
					worldTable.AddMenuItem(new MissionMenuItem(world.id + Constants.kMissionTwoVarName, Constants.kMissionXVarName));
					missionCount++;
				}
				
				if (Singleton<MissionManager>.Instance.GetMissionByVarName(world.id + Constants.kMissionThreeVarName) != null)
				{
					worldTable.AddMenuItem(new MissionMenuItem(world.id + Constants.kMissionThreeVarName, Constants.kMissionXVarName));
					missionCount++;
				}
				
				if (missionCount <= 0)
				{
					worldTable.AddMenuItem(new TextMenuItem(LanguageManager.Gets("McNoMissionsForWorldWrapper").Replace("%NAME%", world.GetName()), "NoMissionsText"));
				}
				
				worldTable.AddMenuItem(new ActionMenuItem(world.id, Constants.kBestScoreItemXVarName));

				_subMenu.CreateSubMenu(worldTable);
				
				// Only a freshly built table has its mission renderers collected and subscribed.
				_RegisterMissionsWithParent();
			}
			else
			{
				_subMenu.CreateSubMenu(group);
			}
		}
		else
		{
			MenuGroup worldTable = new MenuGroup("Lock test table", -1);
			
			if (!world.unlocked)
			{
				worldTable.AddMenuItem(new MenuButtonItem(Constants.kWorldUnlockTextVarName, Constants.kMainMenuTextVarName));
			}
			else
			{
				worldTable.AddMenuItem(new MenuButtonItem(Constants.kWorldNextTextVarName, Constants.kMainMenuTextVarName));
			}
			
			string previousWorldName = string.Empty;
			// Walks worldNames in order and keeps the name just before this world's id. If this
			// world is first, the loop breaks at once and the name stays empty.
			foreach (string name in Singleton<WorldManager>.Instance.worldNames)
			{
				if (name == world.id) break;
				previousWorldName = name;
			} World previousWorld = Singleton <WorldManager>.Instance.GetWorldByName(previousWorldName);
			
			if (!world.unlocked)
			{
				worldTable.AddMenuItem(new ColoredMenuTextItem(LanguageManager.Gets(Constants.kLockTextDescriptionVarName).Replace("%PWNAME%", previousWorld.GetName()).Replace("%NAME%", world.GetName()), lockChainColor, Constants.kLockedInstructionVarName));
			}
			else
			{
				worldTable.AddMenuItem(new ColoredMenuTextItem(LanguageManager.Gets(Constants.kUnlockTextDescriptionVarName).Replace("%PWNAME%", previousWorld.GetName()).Replace("%NAME%", world.GetName()), rankLevelColor, Constants.kLockedInstructionVarName));
			}
			
			// While the world is unlocked but its unlock has not been shown, the previous world's
			// previousLevel is used instead of its currentLevel.
			Level previousLevel = previousWorld.currentLevel;
			if (world.unlocked && !world.unlockShown)
			{
				previousLevel = previousWorld.previousLevel;
			}
			
			if (previousLevel.effects != null)
			{
				foreach (LevelEffect effect in previousLevel.effects)
				{
					// Adds one unlock item per effect of that level, each flagged with this
					// world's unlocked state so the renderer picks the locked or unlocked text and
					// icon.
					UnlockMenuItem worldUnlockItem = new UnlockMenuItem(effect.varName, Constants.kWorldUnlockItemPrefabName);
					worldUnlockItem.unlocked = world.unlocked;
					worldTable.AddMenuItem(worldUnlockItem);
				}
			}
			
			_subMenu.CreateSubMenu(worldTable);
		}
		
		ChildFinder.AddFontChanger(gameObject);
	}
	
	void _RegisterMissionsWithParent()
	{
		if (_missions != null)
		{
			// Old renderers are unsubscribed and their game objects destroyed before the new set
			// is collected.
			_UnRegisterMissions();
		}
		
		_missions = new List <MissionRenderer>(_subMenu.gameObject.GetComponentsInChildren<MissionRenderer>());
		if (_missions != null)
		{
			foreach (MissionRenderer mission in _missions)
			{
				mission.OnNoNewMissionAvailable += _HandleMissionTemporarilyUnavailable;
			}
		}
	}
	
	void _UnRegisterMissions()
	{
		if (_missions != null)
		{
			// Iterates over a copy because _UnRegisterMission removes each renderer from
			// _missions.
			MissionRenderer[] renderersCopy = _missions.ToArray();
			foreach (MissionRenderer mission in renderersCopy)
			{
				_UnRegisterMission(mission);
			}
		}
	}
	
	void _UnRegisterMission(MissionRenderer mission)
	{
		if (mission != null)
		{
			mission.OnNoNewMissionAvailable -= _HandleMissionTemporarilyUnavailable;
			if (_missions.Contains(mission))
			{
				_missions.Remove(mission);
			}
			
			// The object is deactivated before Destroy, which Unity defers to the end of the
			// frame, so the renderer stops showing immediately.
			mission.gameObject.SetActive(false);
			GameObject.Destroy(mission.gameObject);
		}
	}
	
	/// <summary>
	/// Removes the given MissionRenderer component from the table of missions.
	/// </summary>
	void _HandleMissionTemporarilyUnavailable(MissionRenderer renderer)
	{
		_UnRegisterMission(renderer);
		
		// While missions remain, the table only repositions; with none left, a full refresh
		// rebuilds the contents.
		if (_missions.Count > 0)
		{
			_relativeTable.repositionNow = true;
		}
		else
		{
			_RefreshTable();
		}
	}
	
	void _HandleDiplomaShow(EventData notification)
	{
		// Reapplies the clip at the current header height so that a seal that has just become
		// visible gets its extra 25 units.
		_HandleTableHeightUpdate(_headerSprite.height);
	}
	
	void _HandleLevelResult(LevelResult result)
	{
		_RefreshTable();
	}
	
	void _HandleLevelEarned(EventData notification)
	{
		// Acts only once the world's final level is completed. Each shown mission is then finished
		// and its renderer removed, followed by a single refresh.
		if (!_world.finalLevelCompleted)
		{
			return;
		}
		
		if (_missions != null && _missions.Count > 0)
		{
			MissionRenderer[] missions = _missions.ToArray();
			foreach (MissionRenderer mission in missions)
			{
				// The Mission is read before _UnRegisterMission destroys the renderer's game
				// object.
				Mission missionObject = mission.mission;
				
				_UnRegisterMission(mission);
				
				Singleton<MissionManager>.Instance.FinishMission(missionObject);
			}
			
			_RefreshTable();
		}
	}
	
	void _TableReposition()
	{
		// Measures the table relative to the header. The header target is that height plus 55 with
		// a visible seal or plus 80 without one; for example, 400 becomes 455 or 480.
		Bounds tableBounds = NGUIMath.CalculateRelativeWidgetBounds (_header.transform, _relativeTable.transform);
		
		Vector3 newSize = _headerSprite.localSize;
		
		DiplomaRenderer diploma = _relativeTable.GetComponentInChildren <DiplomaRenderer>();
		if (diploma != null && diploma.sealVisible)
		{
			newSize.y = tableBounds.size.y + kHasDiplomaHeighticky;
		}
		else
		{
			newSize.y = tableBounds.size.y + kNoDiplomaHeightticky;
		}
		
		// No completion callback is passed here, so this tween does not trigger another rebuild.
		_TweenHeaderHeight(newSize.y);
	}
	
	void _HandleParentWorldFinished(EventData notification)
	{
		_RefreshTable();
	}
	
	void _HandleHideDaily(EventData notification)
	{
		if (_dailyButton != null)
		{
			// Shows the button only while the daily-viewed var exists and is false, the same check
			// as in _Init.
			_dailyButton.gameObject.SetActive(Singleton<VarManager>.Instance.HasVar(Constants.kHasViewedDailyVarName) && !Singleton<VarManager>.Instance.GetVar <bool>(Constants.kHasViewedDailyVarName));
		}
	}
	
	void _OnDailyButtonReleased(UIDelegateButton button, object data)
	{
		Singleton <PopupManager>.Instance.openPopup(Constants.kHowToPlayModalPopupVarName, false);
	}
	
	/// <summary>
	/// newWorld must not be null, since its events are subscribed right after assignment.
	/// Subscriptions to the old world are dropped first so that only the current world triggers
	/// refreshes.
	/// </summary>
	void _SetWorld(World newWorld)
	{
		if (_world != null)
		{
			_world.Completed -= _HandleLevelResult;
			_world.Failed -= _HandleLevelResult;
			
			Singleton<EventManager>.Instance.RemoveEventListener(_world.id + Constants.kParentWorldFinishedEventPostfix, _HandleParentWorldFinished);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.LEVEL_UP_COMPLETED, _HandleLevelEarned);
		}
		
		_world = newWorld;
		
		_world.Completed += _HandleLevelResult;
		_world.Failed += _HandleLevelResult;
		
		Singleton<EventManager>.Instance.AddEventListener(_world.id + Constants.kParentWorldFinishedEventPostfix, _HandleParentWorldFinished);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.LEVEL_UP_COMPLETED, _HandleLevelEarned);
		
		_RefreshTable();
	}
}
