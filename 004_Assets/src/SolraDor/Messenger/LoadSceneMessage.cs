using SharedDataLib.Mission;

namespace SolraDor.Messenger
{
    /// <summary>
    /// Posted once a mission's scene is fully loaded and initialized.
    /// </summary>
    public class LoadSceneMessage : Message
    {
        /// <summary>
        /// Stores the description as given; a null one is kept as null.
        /// </summary>
        public LoadSceneMessage(MissionDesc _desc)
        {
            Desc = _desc;
        }

        /// <summary> The mission the scene holds. </summary>
        public MissionDesc Desc { get; private set; }
    }
}
