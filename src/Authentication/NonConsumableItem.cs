/*
 * A one-time product whose ownership is a saved bool var named exactly by its product id. Purchase
 * sets it true, undo sets it false, and an owned item reports itself unavailable.
 */
namespace Authentication
{
	public class NonConsumableItem : InAppPurchaseItem
	{
		#region Public methods

		public NonConsumableItem(string productId, string description, string groupName) : base(productId, productId, description, groupName)
		{
			Singleton<VarManager>.Instance.RegisterVar<bool>(new ValueBox<bool>(productId, false));
			Singleton<SaveDataManager>.Instance.RegisterVar(productId);
			Singleton<SaveDataManager>.Instance.RegisterSaveEvent(productId);
		}

		#endregion


		#region Public methods

		public override void EffectPurchase()
		{
			// This is set before the base call, so the owned state is already in place when the
			// purchase event is dispatched.
			Singleton<VarManager>.Instance.SetVar<bool>(productId, true);

			base.EffectPurchase();
		}

		public override void UndoPurchase()
		{
			Singleton<VarManager>.Instance.SetVar<bool>(productId, false);

			base.UndoPurchase();
		}

		#endregion


		#region Protected methods

		protected override bool _GetIsAvailable()
		{
			return !Singleton<VarManager>.Instance.GetVar<bool>(productId) && base._GetIsAvailable();
		}

		#endregion
	}
}
