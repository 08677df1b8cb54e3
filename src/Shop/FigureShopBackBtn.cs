using System;
using UnityEngine;

namespace Shop
{
	/// <summary>
	/// The figure shop's back button: a click raises OnBtnClick.
	/// </summary>
	public class FigureShopBackBtn : MonoBehaviour
	{
		public event Action OnBtnClick;

		private void OnClick()
		{
			if (OnBtnClick != null)
			{
				OnBtnClick();
			}
		}
	}
}
