using System;

/// <summary>
/// SubMenu picker.
/// </summary>
[System.Serializable]
public class SubMenuPicker : ConstantPicker {
	
}
