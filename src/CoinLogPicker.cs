/*
 * A serializable ConstantPicker whose constructor sets the inherited editorName field to the coin
 * log type label.
 */
using UnityEngine;
using System;

////////////////////////////////////////////////////////////////////////////
// CoinLogPicker
////////////////////////////////////////////////////////////////////////////
[Serializable]
public class CoinLogPicker : ConstantPicker
{
    public CoinLogPicker()
    {
        editorName = "Coin log type";
    }
}
