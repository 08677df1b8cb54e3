/*
 * _OnITweenComplete and _OnITweenUpdate re-raise as OnComplete and OnUpdate, passing this
 * component and its GameObject. With no subscribers, nothing happens.
 */
using UnityEngine;

public class iTweenDelegate : MonoBehaviour
{

	public delegate void TweenCompleteHandler (iTweenDelegate source, GameObject go);

	public event TweenCompleteHandler OnComplete;

    void _OnITweenComplete ()
	{
		if (OnComplete != null)
			OnComplete (this, gameObject);
	}

    public event TweenCompleteHandler OnUpdate;

    void _OnITweenUpdate()
    {
        if (OnUpdate != null)
            OnUpdate (this, gameObject);
    }
}
