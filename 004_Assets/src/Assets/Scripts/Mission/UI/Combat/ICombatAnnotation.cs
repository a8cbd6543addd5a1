/*
 * Abstract base for combat annotations: subclasses must implement Release, and the OnRelease event
 * has custom accessors over the private m_onRelease delegate, with TriggerOnRelease open to
 * subclasses.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Assets.Scripts.Mission.UI.Combat
{
    public abstract class ICombatAnnotation : MonoBehaviour
    {
        public delegate void Handler(ICombatAnnotation _object);

        private Handler m_onRelease;

        public event Handler OnRelease
        {
            // Synchronized accessors lock on the annotation instance, so add and remove on one
            // annotation never overlap.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
            }
        }

        protected void TriggerOnRelease()
        {
        }

        public abstract void Release();
    }
}
