/*
 * A purchasable product that, when bought, adds a fixed integer to a named counter var that is
 * also registered with save data. It also keeps the inherited owned-flag handling. The counter
 * name and the amount are set once, in the constructor.
 */
using UnityEngine;

namespace Authentication
{
    public class ConsumableItem : NonConsumableItem
    {
        #region Public Variable

        public string increaserVarName { get; private set; }

        public int increaserAddition { get; private set; }

        #endregion


        #region Public method

        public ConsumableItem(string productId, string increaserVarName, int increaserAddition, string description, string groupName) : base(productId, description, groupName)
        {
            this.increaserVarName = increaserVarName;
            this.increaserAddition = increaserAddition;

            Singleton<SaveDataManager>.Instance.RegisterVar(increaserVarName);
            Singleton<SaveDataManager>.Instance.RegisterSaveEvent(increaserVarName);
        }

        #endregion


        #region Public Method

        public override void EffectPurchase()
        {
            // The addition runs only while the product's own bool var is still false; the base
            // call below then sets that var true.
            if (!Singleton<VarManager>.Instance.GetVar<bool>(productId))
            {
                Singleton<VarManager>.Instance.AddToVar<int>(increaserVarName, increaserAddition);
            }

            base.EffectPurchase();
        }


        #endregion
    }
}
