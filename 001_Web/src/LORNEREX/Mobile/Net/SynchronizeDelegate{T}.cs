namespace LORNEREX.Mobile.Net
{
    /// <summary>
    /// A delegate of type T bound to the ISynchronizeInvoke it must run on.
    /// </summary>
    public class SynchronizeDelegate<T> : SynchronizeDelegate where T : class
    {
    }
}
