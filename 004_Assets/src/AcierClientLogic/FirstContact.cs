namespace AcierClientLogic
{
    /// <summary>
    /// The first-contact flow the start keeps a reference to.
    /// </summary>
    public class FirstContact
    {
    }
}
