/*
 * Implements the NPC interaction layer of the mission UI as a MonoBehaviour that reports itself as
 * the NpcInteraction subsystem. It holds one accept icon, a handler for NpcInteractionEvent
 * messages, and private methods that open and close the offer UI for an NPC's entity id.
 */
using Assets.Scripts.Mission.HUD;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.UI.LogicInterface;
using AcierProtocol;
using SolraDor.Messenger;
using UnityEngine;

namespace Assets.Scripts.Mission.UI
{
    public class NpcInteractionUi : MonoBehaviour, IUISubSystemLayout
    {
        private IEntityIcon m_AcceptIcon;
       
        public Vector2 BorderOffset
        {
            set 
            {
                // Moves the accept icon child by the negated offset: (16, 8) gives local (-16, -8,
                // 0). Without that child nothing changes.
                var bottomRight = transform.FindChild("Icon_Accept_Knowledge");
                if (bottomRight)
                    bottomRight.localPosition = new Vector3(-value.x, -value.y);
            }
        }

        public ScreenAnchor ScreenAnchor { get; set; }

        public EUISubSystem SubSystem { get { return EUISubSystem.NpcInteraction; } }

        public void UpdateFrame(float _deltaTime)
        {
        }

        public void OnMissionLoad()
        {
        }

        public void OnMissionUnload()
        {
        }

        public void OnMissionOutroStarted()
        {
        }

        public void OnMissionLoaded()
        {
        }

        public void OnMissionUnloaded()
        {
        }

        public void OnSceneLoaded()
        {
        }

        public void OnSceneUnload()
        {
        }

        public void OnCameraCreated()
        {
        }

        /// <summary>
        /// This hook, OnUIAlignmentChanged and OnMissionEnded are virtual, so a subclass can
        /// override them; the other interface methods are not virtual.
        /// </summary>
        public virtual void OnSharedUILoaded()
        {
        }

        public virtual void OnUIAlignmentChanged(bool _isRightHanded)
        {
        }

        public void SetVisible(bool _value)
        {
        }

        public virtual void OnMissionEnded()
        {
        }

        private void OnNpcInteraction(NpcInteractionEvent _event)
        {
        }

        private void OpenOfferUi(EntityId _npcId)
        {
        }

        private void CloseOfferUi(EntityId _npcId)
        {
        }
    }
}
