/*
 * Creates the billing component, gives it a key from the string table and installs it as the
 * InAppPurchaseManager implementation. When the manager exists and has a non-null implementation,
 * the component is parented under the manager. The manager is then initialized, one product and
 * the restore-purchases event are registered, and fw is reported; otherwise fo is reported.
 */
using g;
using Strings;

namespace App.Startup {
	public class InAppPurchaseInitCommand : global::G.StartupTask
	{
		//constructor:
		public InAppPurchaseInitCommand () : base(null, null) {}
		public override void Execute ()
		{
			var billingIAPManager = ChildFinder.CreateMonoBehaviourObject<InAppBillingIAPManager>();
			
			var publicKey = StringTable.IO();
			
			billingIAPManager.publicKey = publicKey;
			
			Singleton<InAppPurchaseManager>.Instance.implementation = billingIAPManager;
			
			if (Singleton<InAppPurchaseManager>.exists && Singleton<InAppPurchaseManager>.Instance.implementation != null)
			{
				Singleton<InAppPurchaseManager>.Instance.implementation.transform.parent = Singleton<InAppPurchaseManager>.Instance.transform;
				
				Singleton<InAppPurchaseManager>.Instance.Initialize();
				
				Singleton<InAppPurchaseManager>.Instance.RegisterInAppPurchase(new global::g.InAppProduct(StringTable.Io(), StringTable.IP(), StringTable.Ip()));
				
				Singleton<InAppPurchaseManager>.Instance.RegisterRestorePurchasesEvent(global::App.Definitions.GameEvent.RESTORE_PURCHASES); 
				_CommandDone(StringTable.fw());
			}
			else
			{
				_CommandDone(StringTable.fo());
			}
		}
	}
}
