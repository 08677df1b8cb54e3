using System;
using UnityEngine;

namespace Shop
{
	/// <summary>
	/// A figure shop item's buy button: a click raises OnBtnClick with the item's group and index.
	/// </summary>
	public class ItemBuyBtn : MonoBehaviour
	{
		public int type;
		public int index;

		public event Action<int, int> OnBtnClick;

		private void OnClick()
		{
			if (OnBtnClick != null)
			{
				OnBtnClick(type, index);
			}
		}
	}
}
