/*
 * Defines a name–value pair type and a bundle product. On a first purchase the bundle applies its
 * list of pairs to game vars, then does the normal owned-flag handling.
 */
using System;
using UnityEngine;

public struct VarValuePair
{
	public string varName;
	public object varValue;

	public VarValuePair(string varName, object varValue)
	{
		this.varName = varName;
		this.varValue = varValue;
	}
}

namespace Authentication
{
	public class BundleItem : NonConsumableItem
	{
		#region Private variables

		private VarValuePair[] _varValuePairs;

		#endregion


		public BundleItem(string productId, string title, string description, VarValuePair[] varValuePairs) : base(productId, title, description)
		{
			_varValuePairs = varValuePairs;
		}

		#region Public methods

		public override void EffectPurchase()
		{
			if (!Singleton<VarManager>.Instance.GetVar<bool>(productId))
			{
				for (int i = 0; i < _varValuePairs.Length; i++)
				{
					// Only int and bool values are applied: ints are added to the existing var and
					// bools overwrite it, while values of any other type are skipped.
					Type varValueType = _varValuePairs[i].varValue.GetType();

					if (varValueType == typeof(int))
					{
						Singleton<VarManager>.Instance.AddToVar<int>(_varValuePairs[i].varName, (int)_varValuePairs[i].varValue);
					}
					else if (varValueType == typeof(bool))
					{
						Singleton<VarManager>.Instance.SetVar<bool>(_varValuePairs[i].varName, (bool)_varValuePairs[i].varValue);
					}
				}
			}

			base.EffectPurchase();
		}

		#endregion
	}
}
