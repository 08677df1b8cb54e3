#if GOOGLE_SERVICE

using System;

namespace Commands
{
	public class PurchaseCommand : CommandBase
	{
		private string _productId;
		private int _count;
		private Action<bool> _callback;

		private int _productPurchased;

		public PurchaseCommand(string productId, int count, Action<bool> callback, Executor autoExecutor = null, Executor manualExecutor = null) : base(autoExecutor, manualExecutor)
		{
			_productId = productId;
			_count = count;
			_callback = callback;
		}

		public override void Execute()
		{
			GoogleIABManager.purchaseSucceededEvent += _HandlePurchaseSuccess;
			GoogleIABManager.purchaseFailedEvent += _HandlePurchaseFail;

			_productPurchased = 0;

			for (int i = 0; i < _count; i++)
			{
				GoogleIAB.purchaseProduct(_productId);
			}
		}

		private void _HandlePurchaseSuccess(GooglePurchase purchase)
		{
			if (purchase.productId == _productId)
			{
				_productPurchased++;
				if (_productPurchased == _count)
					_SucceedPurchase();
			}
		}

		private void _HandlePurchaseFail(string error)
		{
			_FailPurchase();
		}

		private void _SucceedPurchase()
		{
			GoogleIABManager.purchaseSucceededEvent -= _HandlePurchaseSuccess;
			GoogleIABManager.purchaseFailedEvent -= _HandlePurchaseFail;

			if (_callback != null)
				_callback(true);

			_CommandDone(CommandCompleteStatus.SUCCESS);
		}

		private void _FailPurchase()
		{
			GoogleIABManager.purchaseSucceededEvent -= _HandlePurchaseSuccess;
			GoogleIABManager.purchaseFailedEvent -= _HandlePurchaseFail;

			if (_callback != null)
				_callback(false);

			_CommandDone(CommandCompleteStatus.FAIL);
		}
	}
}

#endif
