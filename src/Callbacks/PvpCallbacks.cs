namespace Callbacks
{
	/// <summary>
	/// Callbacks the PvP dialog hands to PvpManager.
	/// </summary>
	public delegate void VoidCallback();

	public delegate void HintCallback(string message, bool canClose, float delayTime, UIDialogButton.EventDelegate onClose);

	public delegate void LogCallback(string message);
}
