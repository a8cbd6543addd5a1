namespace SolraDor.Messenger
{
    /// <summary>
    /// Posted when a mission's scene starts to unload.
    /// </summary>
    public class UnloadSceneMessage : Message
    {
    }
}
