using UnityEngine;

/// <summary>
/// One state of an object that switches between state components (a brick's states).
/// </summary>
public abstract class StateController : MonoBehaviour
{
	// The object whose state this is; it sets this when it adds the component.
	protected internal MonoBehaviour _stateFlowController;

	public abstract void Enable(string state, object param = null);

	public abstract void Disable(string state);
}
