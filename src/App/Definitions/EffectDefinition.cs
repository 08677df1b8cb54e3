/*
 * Describes an effect to be attached to game objects: it stores an optional list of target names
 * and a flag for replacing the current effect, both fixed at construction. CreateEffect and
 * _InitEffect are hooks for a derived class to override, and the base versions create nothing.
 */
using UnityEngine;

namespace App.Definitions
{
    public class EffectDefinition
    {
        protected string[] targetNameList;

        protected bool overrideFlag;

        public EffectDefinition(string[] targetNames = null, bool overrideCurrentEffect = false)
        {
            this.targetNameList = targetNames;
            this.overrideFlag = overrideCurrentEffect;
        }

        public string[] targetNames
        {
            get
            {
                return this.targetNameList;
            }
        }

        public bool overrideCurrentEffect
        {
            get
            {
                return this.overrideFlag;
            }
        }

        /// <summary>
        /// 创建特效
        /// </summary>
        /// <param name="target">Target.</param>
        public virtual Effect CreateEffect(GameObject target)
        {
            // The base definition has no effect to build, so callers receive null and must handle
            // it.
            return null;
        }

        /// <summary>
        /// 初始化特效
        /// </summary>
        /// <param name="effect">Effect.</param>
        protected virtual void _InitEffect(Effect effect)
        {
        }
    }
}
