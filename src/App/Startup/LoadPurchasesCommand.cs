/*
 * Asks InAppPurchaseManager to load its data when an implementation exists, and finishes with
 * StringAt617 either way.
 */
using UnityEngine;

using Strings;

namespace App.Startup
{
	public class LoadPurchasesCommand : StartupTask
	{
		public override void Execute()
		{
			if (InAppPurchaseManager.exists && InAppPurchaseManager.Instance.implementation != null) {
				InAppPurchaseManager.Instance.LoadData();
			}

			_CommandDone(StringTable.StringAt617());
		}

	}
}
