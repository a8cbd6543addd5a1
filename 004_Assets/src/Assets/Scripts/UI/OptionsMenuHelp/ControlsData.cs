using UnityEngine;
using Database;
using Assets.Scripts.UI.Popup.Specialized;
using Assets.Scripts.UI.State.MasterState;
using Assets.Scripts.UI.State;
using Assets.Scripts.Controls;

public class ControlsData : MonoBehaviour 
{
	void Start()
    {
    }

    void Update()
    {
    }
}
