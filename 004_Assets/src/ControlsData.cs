/*
 * A global-namespace component with Unity's Start callback, a per-frame Update callback and no
 * fields.
 */
using UnityEngine;
using Database;
using Assets.Scripts.UI.State;

public class ControlsData : MonoBehaviour 
{
	void Start()
    {
    }

    void Update()
    {
    }
}
