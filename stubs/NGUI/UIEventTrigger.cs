// Stand-in for NGUI's UIEventTrigger: runs delegate lists on the event messages UICamera sends to its
// object. This game's modified NGUI added isEnabled.
using System.Collections.Generic;
using UnityEngine;

public class UIEventTrigger : MonoBehaviour
{
    /// <summary>The trigger whose delegates are running.</summary>
    public static UIEventTrigger current;

    public List<EventDelegate> onPress = new List<EventDelegate>();
    public List<EventDelegate> onRelease = new List<EventDelegate>();
    public List<EventDelegate> onSelect = new List<EventDelegate>();
    public List<EventDelegate> onDeselect = new List<EventDelegate>();
    public List<EventDelegate> onClick = new List<EventDelegate>();

    /// <summary>Whether the trigger reacts to events (this game's NGUI).</summary>
    public bool isEnabled = true;

    private void Run(List<EventDelegate> delegates)
    {
        if (current != null || !isEnabled)
        {
            return;
        }
        current = this;
        EventDelegate.Execute(delegates);
        current = null;
    }

    private void OnPress(bool pressed)
    {
        Run(pressed ? onPress : onRelease);
    }

    private void OnSelect(bool selected)
    {
        Run(selected ? onSelect : onDeselect);
    }

    private void OnClick()
    {
        Run(onClick);
    }
}
