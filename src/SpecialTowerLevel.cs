/*
 * Base for special tower levels, driven by the manager through EnterState, PlayStartAnimation and
 * ExitState; subclasses call _AnimationEnd to raise OnAnimationEnd.
 */
using UnityEngine;

public abstract class SpecialTowerLevel : MonoBehaviour
{
    public abstract void PlayStartAnimation();

    public delegate void AnimationEndHandler();
    public event AnimationEndHandler OnAnimationEnd;

    public abstract void EnterState(int levelMultiplier);
    public abstract void ExitState();

    protected void _AnimationEnd()
    {
        if (OnAnimationEnd != null)
        {
            OnAnimationEnd();
        }
    }
}
