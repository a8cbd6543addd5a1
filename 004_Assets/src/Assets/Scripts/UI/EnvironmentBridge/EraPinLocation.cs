/*
 * Setting Pin, also through the constructor, creates a new empty scene object at that position
 * with no rotation; no reference to it is kept.
 */
using UnityEngine;

namespace Assets.Scripts.UI.EnvironmentBridge
{
    public class EraPinLocation
    {
        public EraPinLocation(Vector3 _pin)
        {
            Pin = _pin;
        }

        public Vector3 Pin
        {
            set
            {
                var go = new GameObject();
                go.transform.localPosition = value;
                go.transform.localRotation = Quaternion.Euler(Vector3.zero);
            }
        }
    }
}
