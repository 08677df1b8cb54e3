/*
 * Instant power-up that adds 250 to two vars and spawns a marker at the pickup point, tweened with
 * a relative move using a 0.5 value.
 */
using App.Levels;
using Strings;
using System.Collections;
using UnityEngine;

namespace Game.Progression
{
	public class CoinPowerUp : PowerUp
	{
	private const int AMOUNT = 250;
		
		public CoinPowerUp() : base(StringTable.Qx()) {
			isInstant = true;	
		}
		
		protected override bool _Execute() {
			//create the animating screen +250
			GameObject plusTwoFiftyObj = Singleton<ResourceManager>.Instance.InstantiateByName(StringTable.Mo(), pickupPos, null);
			
			Hashtable hash1 = new Hashtable();
			hash1.Add(StringTable.wi(), 0.5f);
			hash1.Add(StringTable.StringAt43(),2);
			hash1.Add(StringTable.wL(), StringTable.yg());
			hash1.Add(StringTable.wk(), plusTwoFiftyObj);
			
			iTween.MoveAdd(plusTwoFiftyObj, hash1);
			
			Singleton<VarManager>.Instance.AddToVar<int>(StringTable.iy(), AMOUNT);
			Singleton<VarManager>.Instance.AddToVar<int>(StringTable.qv(), AMOUNT);
			
			return true;
		}
		
		/// <summary>
		/// Empty, so no used event is dispatched from this override.
		/// </summary>
		protected override void _DispatchUsedEvent() {
		}
	}
}
