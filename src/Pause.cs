/*
 * Pause popup that, on opening, sets the game state to PAUSED and builds a submenu for the current
 * world. If the world manager has a menu group for the world, that group is used directly.
 * Otherwise a mission group is built: Retry, a Continue item for each of the three mission slots
 * the mission manager returns, a help text when none do, and Back. The gradient's height is fitted
 * to the submenu table now and on every reposition. A banner ad is shown on open and hidden on
 * close under the same variable check.
 */
using App.Levels;
using Conditions;
using g;
using UnityEngine;

public class Pause : BasePopup
{
	const float MIN_GRADIENT_HEIGHT = 80f;
	const float SEAI_DIFFERENCE_HEIGHT = 38f;
	
	private string worldNameText;

	private GameObject gradientObject;
	private UISprite gradient;

	private UIRelativeTable submenuTable;
	private bool secondAd;

	public override void HandlePopupOpened ()
	{
		base.HandlePopupOpened();
	
		gradientObject = ChildFinder.FindChildByName(gameObject, "Gradient");
		gradient = gradientObject.GetComponent<UISprite>();

		submenuTable = ChildFinder.FindChildByName(gameObject, "PauseSubMenuTable").GetComponent<UIRelativeTable>();
		// Unsubscribed in _Cleanup. The handler reads gradientObject and gradient, so both must be
		// found first, as done above.
		submenuTable.onReposition += _OnRepositionTable;

		SubMenu submenu = gameObject.GetComponentInChildren<SubMenu>();
		World world = Singleton<WorldManager>.Instance.currentWorld;
		MenuGroup group = Singleton<WorldManager>.Instance.GetMenuGroup(world.id);

		Singleton<StateManager>.Instance.state = State.PAUSED;
		
		if (group == null)
		{
			MenuGroup mission = new MenuGroup("Mission_Group2", -1);
			mission.AddMenuItem(new MenuButtonItem(world.id, "Mission_Retry"));
			
			int numMissionsFailed = 0;
			if (Singleton<MissionManager>.Instance.GetMissionByVarName(world.id + VarName.MISSION1) != null)
			{
				mission.AddMenuItem(new MissionMenuItem(world.id + VarName.MISSION1, "Mission_Continue"));
				numMissionsFailed++;
			}
			if (Singleton<MissionManager>.Instance.GetMissionByVarName(world.id + VarName.MISSION2) != null)
			{
				mission.AddMenuItem(new MissionMenuItem(world.id + VarName.MISSION2, "Mission_Continue"));
				numMissionsFailed++;
			}
			if (Singleton<MissionManager>.Instance.GetMissionByVarName(world.id + VarName.MISSION3) != null)
			{
				mission.AddMenuItem(new MissionMenuItem(world.id + VarName.MISSION3, "Mission_Continue"));
				numMissionsFailed++;
			}
			
			// Help text is added only when no mission slot was found; its {{World}} placeholder is
			// replaced by the world's name.
			if (numMissionsFailed <= 0)
			{
				mission.AddMenuItem(new TextMenuItem(LanguageManager.Gets("Mission_Help_Gen").Replace("{{World}}", world.GetName()), "Mission_Help"));
			}
			mission.AddMenuItem(new ActionMenuItem(world.id, "Mission_Back"));

			submenu.CreateSubMenu(mission);
		}
		else
		{
			submenu.CreateSubMenu(group);
		}

		// Called once directly so the gradient is sized even before the table raises onReposition.
		_OnRepositionTable();


		ChildFinder.AddFontChanger(gameObject);

		ChildFinder.SetLayerRecursively(submenu.gameObject, gameObject.layer);

		_EnableAd();
	}

	protected override void _Cleanup ()
	{
		base._Cleanup();

		if (submenuTable != null)
		{
			submenuTable.onReposition -= _OnRepositionTable;
		}
	}



	public override void HandlePopupClose()
	{
		_DisableAd();
		
		base.HandlePopupClose();
	}
	
	private void _OnRepositionTable()
	{
		// The table's widget bounds relative to the gradient are scaled by the gradient's local
		// scale. The height then adds 38 when a diploma seal is visible, or 80 otherwise. Example:
		// a table 200 units tall with no seal gives a gradient height of 280.
		Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(gradientObject.transform, submenuTable.transform);
		Vector3 scale = gradientObject.transform.localScale;
		bounds.min =  Vector3.Scale(bounds.min, scale);
		bounds.max = Vector3.Scale(bounds.max, scale);
		Vector3 size = gradientObject.transform.localScale;

		DiplomaRenderer diploma = submenuTable.GetComponentInChildren<DiplomaRenderer>();
		if (diploma != null && diploma.sealVisible)
		{
			size.y = bounds.size.y + SEAI_DIFFERENCE_HEIGHT;
		}
		else
		{
			size.y = bounds.size.y + MIN_GRADIENT_HEIGHT;
		}


		gradient.height = (int)size.y;
	}

	private void _EnableAd ()
	{
		bool showAd = false;

		
		// The ad shows only when SHOW_SECOND_AD exists and is false; _DisableAd repeats the same
		// test before hiding.
		showAd = Singleton<VarManager>.Instance.HasVar(Constants.SHOW_SECOND_AD) && !Singleton<VarManager>.Instance.GetVar<bool>(Constants.SHOW_SECOND_AD);
		
		if (showAd)
		{
			Singleton<AdManager>.Instance.ShowBannerAd();
		}
	}

	private void _DisableAd ()
	{
		bool showAd = false;

		showAd = Singleton<VarManager>.Instance.HasVar(Constants.SHOW_SECOND_AD) && !Singleton<VarManager>.Instance.GetVar<bool>(Constants.SHOW_SECOND_AD);
		
		if (showAd)
		{
			Singleton<AdManager>.Instance.HideBannerAd();
		}
	}
}
