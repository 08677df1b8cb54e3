using System;

/// <summary>
/// Picks an event name of EventManager.
/// </summary>
[Serializable]
public class EventPicker : ConstantPicker
{
}
