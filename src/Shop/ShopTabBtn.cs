using System;
using UnityEngine;

namespace Shop
{
	/// <summary>
	/// A figure shop tab: a click raises OnBtnClick with the tab's id.
	/// </summary>
	public class ShopTabBtn : MonoBehaviour
	{
		public int id;

		public event Action<int> OnBtnClick;

		private void OnClick()
		{
			if (OnBtnClick != null)
			{
				OnBtnClick(id);
			}
		}
	}
}
