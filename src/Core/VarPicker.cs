using System;

/// <summary>
/// Picks a variable name of VarManager.
/// </summary>
[Serializable]
public class VarPicker : ConstantPicker
{
}
