/*
 * Menu item that carries a var name and an unlocked flag, which WorldUnlockItemRenderer reads.
 */
using UnityEngine;
using Conditions;


namespace Game.Progression
{
	public class UnlockMenuItem : ActivatableItem
	{
		public string varName;

		public bool unlocked = false;
		
		public UnlockMenuItem(string varName, string prefabname) : base(prefabname)
		{
			this.varName = varName;
		}
	}
}
