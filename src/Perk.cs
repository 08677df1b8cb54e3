using App.Definitions;
using UnityEngine;

public class Perk : MonoBehaviour {
	
	public BrickManager brickManager; //assigned in inspecotr
	
	protected bool _available = false;
	
	public int spawnProbabilityWeight = 1;
	
	public VarPicker varPicker = new VarPicker(); //for letting external people grab our var without computing its name
	
	
	//In Game VISUALS
	public VarPicker inGamePowerUpIconPicker = new VarPicker();
	
	//AVAILABILITY
	
	
	
	public bool available {
		get { return _available; }
		set {}
	}

	virtual public void OnDestroy() {}
	
	private void Start() {
		_ResetPerk();
	}
	
	/// <summary>
	/// If the perk is unavailable, this does nothing. Otherwise it consumes the perk and then sends
	/// the used event, in that order.
	/// </summary>
	public void UsePerk() {
		if(!_available) {
			return;
		}
		
		_ConsumePerk();
		_DispatchUsedEvent();
	}
	
	virtual protected void _DispatchUsedEvent() {
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.POWERUP_USED, varPicker.selected));
	}
	
	virtual protected void _ResetPerk() {
		_available = false;
	}
	
	virtual protected void _ConsumePerk() {
		
	}
	
	/// <summary>
	/// The base version resets the perk. Subclasses here override it to clear availability only.
	/// </summary>
	virtual protected void _OnPerkConsumed() { //should consume the perk with no regards to the variable
		_ResetPerk();
	}
	
	virtual protected int GetPerkLevel() {
		return Singleton<VarManager>.Instance.GetVar<int>(varPicker.selected);
	}
	
	public void EnablePerk() {
		_available = true;	
	}
	
	public void DisablePerk() {
		_available = false;	
	}
}
