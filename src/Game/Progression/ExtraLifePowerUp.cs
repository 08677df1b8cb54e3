/*
 * Instant power-up that adds 1 to the Mz var and dispatches EXTRA_LIFE, unless Mz already equals
 * the Ra value.
 */
using App.Definitions;
using App.Levels;
using Strings;
using UnityEngine;

namespace Game.Progression
{
	public class ExtraLifePowerUp : PowerUp
	{
		
		public ExtraLifePowerUp() : base(StringTable.Qy()) {
			isInstant = true;	
		}
		
		protected override bool _Execute() {
			// At the cap nothing changes, but the method still reports success.
			if(Singleton<VarManager>.Instance.GetVar<int>(StringTable.Mz()) == Singleton<VarManager>.Instance.GetVar<int>(StringTable.Ra())) {
				return true;
			}
			
			Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.EXTRA_LIFE, null));
			Singleton<VarManager>.Instance.AddToVar<int>(StringTable.Mz(), 1);
			
			return true;
		}
		
		protected override void _DispatchUsedEvent() {
		}
		
		protected override bool _GetIsAvailable() {
			// Offered only when PI is at least 2 and Mz is below Ra.
			return (Singleton<VarManager>.Instance.GetVar<int>(StringTable.PI()) >= 2 && Singleton<VarManager>.Instance.GetVar<int>(StringTable.Mz()) < Singleton<VarManager>.Instance.GetVar<int>(StringTable.Ra()));
		}
	}
}
