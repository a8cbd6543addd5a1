using System.Collections.Generic;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace SolraDor.Messenger
{
    /// <summary>
    /// Mailboxes of messages that wait for someone to read them: one per <see cref="EventHandle"/>, and one per
    /// awareness state with the NPCs that are in it. A mailbox keeps its latest messages only.
    /// </summary>
    public class EventBroadcaster
    {
        /// <summary>
        /// Each mailbox holds at most this many: the 33rd post drops the oldest, leaving the latest
        /// 32.
        /// </summary>
        private const int MAX_MESSAGES = 32;

        private readonly Dictionary<EventHandle, Queue<IPayload>> m_messages = new Dictionary<EventHandle, Queue<IPayload>>();

        private readonly Dictionary<EStateType, List<NpcCharacter>> m_npcsByState = new Dictionary<EStateType, List<NpcCharacter>>();

        /// <summary>
        /// Empties every mailbox.
        /// </summary>
        public void Clear()
        {
            m_messages.Clear();
            m_npcsByState.Clear();
        }

        /// <summary>
        /// Posts a message without content under <paramref name="_handle"/>.
        /// </summary>
        public void PostEvent(EventHandle _handle)
        {
            PostMessage(_handle, null);
        }

        /// <summary>
        /// Null payloads are queued too, so a PostEvent counts as a waiting message.
        /// </summary>
        public void PostMessage(EventHandle _handle, IPayload _message)
        {
            Queue<IPayload> messages;
            if (!m_messages.TryGetValue(_handle, out messages))
            {
                messages = new Queue<IPayload>();
                m_messages.Add(_handle, messages);
            }
            // Dequeue before enqueueing, so Count never goes past MAX_MESSAGES.
            if (messages.Count == MAX_MESSAGES)
            {
                messages.Dequeue();
            }
            messages.Enqueue(_message);
        }

        /// <summary>
        /// Whether a message waits under <paramref name="_handle"/>.
        /// </summary>
        public bool PeekMessage(EventHandle _handle)
        {
            Queue<IPayload> messages;
            return m_messages.TryGetValue(_handle, out messages) && messages.Count > 0;
        }

        /// <summary>
        /// Takes the oldest message waiting under <paramref name="_handle"/> (null if none).
        /// </summary>
        public IPayload GetMessage(EventHandle _handle)
        {
            Queue<IPayload> messages;
            // An empty mailbox and a queued null payload both return null; use PeekMessage to tell
            // them apart.
            return m_messages.TryGetValue(_handle, out messages) && messages.Count > 0 ? messages.Dequeue() : null;
        }

        /// <summary>
        /// Tells that <paramref name="_npc"/> is in the awareness state <paramref name="_stateType"/>.
        /// </summary>
        public void PostMessage(EStateType _stateType, NpcCharacter _npc)
        {
            List<NpcCharacter> npcs;
            if (!m_npcsByState.TryGetValue(_stateType, out npcs))
            {
                npcs = new List<NpcCharacter>();
                m_npcsByState.Add(_stateType, npcs);
            }
            // An NPC is listed once per state, however often it is posted.
            if (!npcs.Contains(_npc))
            {
                npcs.Add(_npc);
            }
        }

        /// <summary>
        /// Takes the NPCs told to be in the awareness state <paramref name="_stateType"/>.
        /// </summary>
        public List<NpcCharacter> GetMessage(EStateType _stateType)
        {
            List<NpcCharacter> npcs;
            if (!m_npcsByState.TryGetValue(_stateType, out npcs))
            {
                // The state is unknown: return a new empty list that callers may change freely.
                return new List<NpcCharacter>();
            }
            // Reading empties the state: the list is removed and handed over, so the next post
            // starts a new list.
            m_npcsByState.Remove(_stateType);
            return npcs;
        }
    }
}
