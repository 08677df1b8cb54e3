/*
 * Instant power-up whose Execute runs _Execute and always returns true.
 */
using UnityEngine;

namespace App.Levels
{
	public class PowerUp : PowerUpBase
	{
		
		public PowerUp(string ID) : base(ID) {
			isInstant = true;
		}
		
		override public bool Execute() {
			_Execute();
			return true;
		}
	}
}
