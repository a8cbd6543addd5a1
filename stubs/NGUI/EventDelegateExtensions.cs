// Stand-in for the extension this game's modified NGUI added to lists of EventDelegate.
using System.Collections.Generic;

public static class EventDelegateExtensions
{
    /// <summary>Executes the list when there is one.</summary>
    public static void SafeExecute(this List<EventDelegate> list)
    {
        if (list != null)
        {
            EventDelegate.Execute(list);
        }
    }
}
