/*
 * Instant power-up that adds up to 1 to the My var, capped at the qZ value, and dispatches
 * EXTRA_MANA only when something was added.
 */
using App.Definitions;
using App.Levels;
using Conditions;
using Strings;
using UnityEngine;

namespace Game.Progression
{
	public class ManaPowerUp : PowerUp
	{
		private const int AMOUNT = 1;
		
		/// <summary>
		/// The completion of this quest is one of the two availability conditions.
		/// </summary>
		private Quest mQuestManagerQuest;
		
		public ManaPowerUp() : base(StringTable.QY()) {
			mQuestManagerQuest = new Quest(AMOUNT, null);
			isInstant = true;
		}
		
		protected override bool _Execute() {
			if(Singleton<VarManager>.Instance.GetVar<int>(StringTable.My()) == Singleton<VarManager>.Instance.GetVar<int>(StringTable.qZ())) {
				return true;
			}
			
			int amount = AMOUNT;
			// Clamps the gain to the room left under the cap. With My at 4 and qZ at 5, the full 1
			// is added; with My above qZ, the amount comes out negative and the amount > 0 check
			// skips it.
			if((Singleton<VarManager>.Instance.GetVar<int>(StringTable.My()) + amount) > Singleton<VarManager>.Instance.GetVar<int>(StringTable.qZ())) {
				amount = Singleton<VarManager>.Instance.GetVar<int>(StringTable.qZ()) - Singleton<VarManager>.Instance.GetVar<int>(StringTable.My());
			}
			
			if(amount > 0) {
				Singleton<VarManager>.Instance.AddToVar<int>(StringTable.My(), amount);
				Singleton<EventManager>.Instance.DispatchEvent(new PowerUpEvent(PowerUpEvent.EXTRA_MANA, null));
			}
			return true;
		}
		
		protected override void _DispatchUsedEvent() {
		}
		
		protected override bool _GetIsAvailable() {
			// Offered only when My is 1 or less and the quest has completed.
			return (Singleton<VarManager>.Instance.GetVar<int>(StringTable.My()) <= 1 && mQuestManagerQuest.isCompleted);
		}
	}
}
