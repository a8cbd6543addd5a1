namespace Assets.Scripts.Mission.Logic
{
    public partial class EntityManager
    {
        /// <summary>
        /// The entities' events of the message's kind reach (or no longer reach) the UI's callback.
        /// </summary>
        public void SendMsgToAll(BuffRegistrationMessage _message)
        {
            _message.Apply();
        }
    }
}
