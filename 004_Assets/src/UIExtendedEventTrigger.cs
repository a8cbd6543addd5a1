using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Main intention is to add the possibility to trigger custom functions on other events like OnDrag.
/// </summary>
[AddComponentMenu("NGUI/Interaction/Extended Event Trigger")]
public class UIExtendedEventTrigger : MonoBehaviour 
{
	/// <summary>
	/// Static, so one reference is shared by all instances and the last assignment wins.
	/// </summary>
	public static UIExtendedEventTrigger Current;

    // List to store all function names which need to be triggered on Drag over UICamera
	public List<EventDelegate> onDrag = new List<EventDelegate>();
	
	// This function returns the current coords of the mouse and passes them to the attached function names
    private void OnDrag(Vector2 _coordVector2)
    {

    }

}
