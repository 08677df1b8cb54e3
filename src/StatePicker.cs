using System;

/// <summary>
/// State picker.
/// </summary>
[System.Serializable]
public class StatePicker : ConstantPicker {
	
}
