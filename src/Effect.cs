/*
 * Base component for effects. Subclasses override the start, stop and update hooks, which do
 * nothing here, and call OnEffectCompleted to notify EffectCompleted listeners.
 */
using UnityEngine;
using System;
using G;

public class Effect : MonoBehaviour
{
    public event Action<Effect> EffectCompleted;

    public virtual void StartEffect(EventData data)
    {
    }

    public virtual void StopEffect()
    {
    }

    public virtual void UpdateEffect()
    {
    }

    protected void OnEffectCompleted()
    {
        if (EffectCompleted != null)
        {
            EffectCompleted(this);
        }
    }
}
