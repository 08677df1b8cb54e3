/*
 * Tracks an objective that completes when a shop item of one exact runtime type, and optionally
 * one name, is equipped during an INFINITE game. Activate subscribes the handler to the equip
 * event and DeActivate unsubscribes it. Between those calls, each matching equip event rewrites
 * the stored flag that isCompleted reports.
 */
using System;
using App.Definitions;
using G;
using Game.Progression;
using UnityEngine;

namespace Conditions
{
    public class ShopItemEquippedCondition : AbstractObjective
    {
        private Type _itemType;
        private string _itemName;
        private string[] _bonusItemNames;
        private bool _isCompleted = false;    
        
        public ShopItemEquippedCondition(Type itemType, string itemName = null, string[] bonusItemNames = null, string customName = null) : base(customName)
        {
            _itemType = itemType;
            _itemName = itemName;
            _bonusItemNames = bonusItemNames;
        }
        
        public override void Activate(int value)
        {
            Singleton<EventManager>.Instance.AddEventListener(GameEvent.SELECTABLE_SHOP_ITEM_EQUIPPED, _HandleItemEquip);
        }

        public override void DeActivate()
        {
            if(Singleton<EventManager>.exists)
            {
                Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.SELECTABLE_SHOP_ITEM_EQUIPPED, _HandleItemEquip);
            }
        }

        private void _HandleItemEquip(EventData evt)
        {
            // Equip events in any other game type leave the flag untouched.
            if(Singleton<GameManager>.Instance.gameType != GameType.INFINITE)
                return;
            
            Type itemType = evt.data.GetType();
            // This is exact type equality, so an item of a subclass of _itemType does not match. A
            // non-matching type leaves the flag unchanged.
            if(itemType == _itemType)
            {
                ShopItem item = (ShopItem) evt.data;
                // A null _itemName accepts any item name of the matching type.
                if(_itemName == null || item.varName == _itemName)
                {
                    bool isBonusItem = false;
                    
                    if(_bonusItemNames != null)
                    {
                        for(int i = 0; i < _bonusItemNames.Length; i++)
                        {
                            if(item.varName == _bonusItemNames[i])
                            {
                                isBonusItem = true;
                                break;
                            }
                        }
                    }

                    // An item listed as a bonus clears the flag instead of completing, even when
                    // it passes the name check. Only a non-bonus match calls _TargetCompleted.
                    if(isBonusItem)
                    {
                        _isCompleted = false;
                    }
                    else
                    {
                        _isCompleted = true;
                        _TargetCompleted();
                    }
                }
                else
                {
                    // Equipping a differently named item of the same type resets the flag to
                    // false.
                    _isCompleted = false;
                }
            }
        }
        
        public override bool isCompleted() { return _isCompleted; }
    }
}
