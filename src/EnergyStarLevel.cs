/*
 * Shows how many of three star levels have been reached by switching the sprite names on three
 * child icons.
 */
using UnityEngine;
using System.Collections;
using App.Levels;

public class EnergyStarLevel : MonoBehaviour {
	private const string NEXT_POWER_UP_LEVEL = "EnergyLv";

	private const string IN_ACTIVE_ICON = "InactiveIcon";
	private const string ACTIVE_ICON = "ActiveIcon";
	
	//Stores all the level icons
	private ArrayList _inActive;

	void Start () {
		_inActive = new ArrayList();
		for(int i = 1; i <= 3; i++) {
			_inActive.Add(ChildFinder.FindChildByName(gameObject, IN_ACTIVE_ICON + i).GetComponent<UISprite>());
		}
	}
	
	private void ResetLevel() {
		for (int i=0; i<_inActive.Count; ++i) {
			(_inActive[i] as UISprite).spriteName = ACTIVE_ICON + (i+1);
		}
	}
	
	private void UpdateRewardLevelNumber(int count) {
		for (; count>0; --count) {
			(_inActive[count-1] as UISprite).spriteName = IN_ACTIVE_ICON + (count);
		}
	}
	
	public void UpdateLevel(StageLevel level) {
		// Every icon is first reset to its ActiveIcon sprite, then the first (int)level icons
		// switch to InactiveIcon. For example, level 2 gives icons 1 and 2 the InactiveIcon sprite
		// and leaves icon 3 on ActiveIcon. Values must stay within 0–3, because there are only
		// three icons.
		ResetLevel();
		UpdateRewardLevelNumber((int)level);
	}

}
