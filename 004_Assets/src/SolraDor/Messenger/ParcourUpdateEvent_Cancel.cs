/*
 * Parkour update message giving a cancel reason, Hit or Die, and the id of the target entity.
 */
using Assets.Scripts.Mission.Logic;

namespace SolraDor.Messenger
{
    [System.Serializable]
    public class ParcourCancelEvent : ParcourUpdateEvent
    {
        public enum ECancelType
        {
            Hit,
            Die
        }

        public ParcourCancelEvent(EntityId _targetId, ECancelType _eCancelCancelType)
        {
            CancelType = _eCancelCancelType;
            TargetId = _targetId;
        }

        //--------------------------------------------------

        private ECancelType m_cancelType;
        public ECancelType CancelType
        {
            get
            {
                return m_cancelType;
            }
            private set
            {
                m_cancelType = value;
            }
        }

        /// <summary>
        /// TargetId's setter is protected, unlike CancelType's private one, so a subclass may set
        /// the target again.
        /// </summary>
        private EntityId m_targetId;

        public EntityId TargetId
        {
            get
            {
                return m_targetId;
            }
            protected set
            {
                m_targetId = value;
            }
        }
    }
}
