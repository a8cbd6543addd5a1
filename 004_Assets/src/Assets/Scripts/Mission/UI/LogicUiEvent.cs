/*
 * Declares the event messages the UI receives about mission logic. Every other class here derives
 * from the abstract LogicUiEvent, which is both a Message and an ILogicUiEvent. The events keep
 * their data in private fields behind properties whose setters, where present, are private, so
 * outside code cannot assign them. A few compute values instead: InfoEvent derives its text, key
 * and validity from its text id. BuffUiEvent maps a BuffEvent to a state, buff type and target.
 */
using AcierProtocol;
using SolraDor.Messenger;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.UI.LogicInterface;

namespace Assets.Scripts.Mission.UI
{
    public class NpcInteractionEvent : LogicUiEvent
    {
        /// <summary>
        /// Invalid is the first member, so it has the value 0 and is what default(ESubType) yields.
        /// </summary>
        public enum ESubType
        {
            Invalid,
            OfferOpen,
            OfferAccepted,
            OfferRejected,
        }

        private ESubType m_subType;
        private EntityId m_npcId;

        public NpcInteractionEvent(ESubType _subType, EntityId _npcId)
        {
            m_subType = _subType;
            m_npcId = _npcId;
        }
        
        /// <summary>
        /// The constructor writes the field directly; the private setter lets only this class
        /// change the value later.
        /// </summary>
        public ESubType SubType
        {
            get { return m_subType; }
            private set
            {
                m_subType = value;
            }
        }

        public EntityId NpcId
        {
            get { return m_npcId; }
            private set
            {
                m_npcId = value;
            } 
        }
    }

    /// <summary>
    /// Carries only the id of the entity being interacted with.
    /// </summary>
    public class InteractingWithEntityEvent : LogicUiEvent
    {
        private EntityId m_entityId;

        public InteractingWithEntityEvent(EntityId _entityId)
        {
            m_entityId = _entityId;
        }

        public EntityId EntityId
        {
            get { return m_entityId; }
            private set
            {
                m_entityId = value;
            }
        }
    }

    /// <summary>
    /// Pairs a path string with one of the tutorial actions in EType.
    /// </summary>
    public class TutorialUiEvent : LogicUiEvent
    {
        public enum EType
        {
            ShowWidget,
            HideWidget,
            SetHighlight,
            RemoveHighlight,
            ActivateSystem,
            DeactivateSystem,
            BlockWidget,
            UnBlockWidget
        }

        private EType m_type;
        private string m_path;

        public TutorialUiEvent(string _path, EType _type)
        {
            m_path = _path;
            m_type = _type;
        }

        public EType Type
        {
            get { return m_type; }
            private set
            {
               m_type = value;
            }
        }

        public string Path
        {
            get { return m_path; }
            private set
            {
                m_path = value;
            }
        }

    }

    /// <summary>
    /// One event type covers both values of Registered and carries the entity id either way.
    /// </summary>
    public class EntityRegisteredEvent : LogicUiEvent
    {
        private EntityId m_entityId;
        private bool m_registered;

        public EntityRegisteredEvent(EntityId _entityId, bool _registered)
        {
            m_entityId = _entityId;
            m_registered = _registered;
        }

        public EntityId EntityId
        {
            get { return m_entityId; }
            private set
            {
                m_entityId = value;
            }
        }
        public bool Registered
        {
            get { return m_registered; }
            private set
            {
                m_registered = value;
            }
        }
    }

    /// <summary>
    /// Unlike the id-based events here, this holds a reference to the IEntity itself, together with
    /// its new map icon type.
    /// </summary>
    public class EntityMapIconChangedEvent : LogicUiEvent
    {
        private EMapIconType m_mapIconType;
        private IEntity m_entity;

        public EntityMapIconChangedEvent(IEntity _entity, EMapIconType _mapIconType)
        {
            m_entity = _entity;
            m_mapIconType = _mapIconType;
        }

        public EMapIconType MapIconType
        {
            get { return m_mapIconType; }
            private set
            {
                m_mapIconType = value;
            }
        }

        public IEntity Entity
        {
            get { return m_entity; }
            private set
            {
                m_entity = value;
            }
        }
    }

    public class PlayerStateChangeEvent : LogicUiEvent
    {
        private Assets.Scripts.Mission.UI.LogicInterface.EPlayerState m_playerState;

        public PlayerStateChangeEvent(EPlayerState _playerState)
        {
            m_playerState = _playerState;
        }

        public EPlayerState PlayerState
        {
            get { return m_playerState; }
            private set
            {
                m_playerState = value;
            }
        }

        /// <summary>
        /// The constructor does not set this; with a private setter, only this class can move it
        /// off its default value. AbilityType below works the same way.
        /// </summary>
        public ESkillCommand ESkillCommand { get; private set; }

        public AbilityType AbilityType { get; private set; }
    }

    /// <summary>
    /// Carries an info message: its type, a text id, whether it waits for confirmation, and the
    /// fill-in values kept in ParamList.
    /// </summary>
    public class InfoEvent : LogicUiEvent
    {
        private EInfoEventType m_infoType;
        private int m_textId;
        private bool m_waitForConfirmation;

        public InfoEvent(EInfoEventType _infoType, int _textId, bool _waitForConfirmation)
        {
            m_infoType = _infoType;
            m_textId = _textId;
            m_waitForConfirmation = _waitForConfirmation;
        }

        /// <summary>
        /// The text of the message, in the player's language.
        /// </summary>
        public string Message
        {
            // Looks the text up by m_textId on every read through the localization manager's
            // singleton. Nothing is stored, so the result is whatever that manager returns at the
            // time of the call.
            get { return Assets.Scripts.UI.Localization.LocalizationManager.Instance.GetLocalizedString(m_textId); }
        }

        public EInfoEventType InfoType
        {
            get { return m_infoType; }
            private set
            {
                m_infoType = value;
            }
        }

        public int TextId
        {
            get { return m_textId; }
            private set
            {
                m_textId = value;
            }
        }

        public bool WaitForConfirmation
        {
            get { return m_waitForConfirmation; }
            private set
            {
                m_waitForConfirmation = value;
            }
        }

        /// <summary>
        /// The key of the message's text in the in-game texts: its text id.
        /// </summary>
        public string DataName
        {
            // The id as decimal text: text id 1203 gives "1203", and -1 gives "-1".
            get { return m_textId.ToString(); }
        }

        /// <summary>
        /// The values the message's text is filled in with.
        /// </summary>
        public System.Collections.Generic.List<string> ParamList { get; } = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Whether the message has a text to show.
        /// </summary>
        public bool IsValid
        {
            // Both conditions must hold. Text id 0 with any type other than Invalid_EInfoEventType
            // is valid; id -1, or that invalid type, makes it invalid whatever the other value is.
            get { return m_textId >= 0 && m_infoType != EInfoEventType.Invalid_EInfoEventType; }
        }
    }

    public abstract class LogicUiEvent : Message, ILogicUiEvent
    {
        /// <summary>
        /// Protected, so only subclasses can construct an event.
        /// </summary>
        protected LogicUiEvent()
        {
        }
    }

    /// <summary>
    /// Describes one combat occurrence between a source and a target Character, with a float Delta,
    /// the event kind, and critical and deflected flags.
    /// </summary>
    public class CombatUiEvent : LogicUiEvent
    {
        private Character m_source;
        private Character m_target;
        private float m_delta;
        private EType m_type;
        private bool m_critical;
        private bool m_deflected;

        public enum EType
        {
            Hit,
            Dodge,
            Parry,
            Enter,
            Exit,
            Select,
            PrepareAttack
        }

        /// <summary>
        /// This is the only constructor and it is private, so only code inside this class can
        /// create a CombatUiEvent.
        /// </summary>
        private CombatUiEvent(Character _source, Character _target)
        {
        }

        public Character Source 
        { 
            get { return m_source; }
            private set 
            {
                m_source = value;
            } 
        }

        public Character Target
        {
            get { return m_target; }
            private set
            {
                m_target = value;
            }
        }
        public float Delta 
        { 
            get { return m_delta; }
            private set 
            {
                m_delta = value;
            } 
        }
        public EType Type 
        { 
            get { return m_type; }
            private set 
            {
                m_type = value;
            } 
        }
        public bool Critical 
        { 
            get { return m_critical; }
            private set 
            {
                m_critical = value;
            } 
        }
        public bool Deflected
        {
            get { return m_deflected; }
            private set
            {
                m_deflected = value;
            }
        }
    }

    public class BuffUiEvent : LogicUiEvent
    {
        public enum EState
        {
            Active,
            Inactive,
        }

        private EState m_state;
        private EBuffType m_type;
        private EntityId m_target;

        /// <summary>
        /// Maps the messenger's BuffEvent. Removed true gives Inactive and false gives Active. A
        /// null Buff gives default(EBuffType), the enum's zero value, instead of throwing. The
        /// target is the event's Entity.
        /// </summary>
        public BuffUiEvent(SolraDor.Messenger.BuffEvent _source)
        {
            m_state = _source.Removed ? EState.Inactive : EState.Active;
            m_type = _source.Buff != null ? _source.Buff.Type : default(EBuffType);
            m_target = _source.Entity;
        }

        public EState State
        {
            get { return m_state; }
            private set
            {
                m_state = value;
            }
        }

        public EBuffType Type
        {
            get { return m_type; }
            private set
            {
                m_type = value;
            }
        }

        public EntityId Target
        {
            get { return m_target; }
            private set
            {
                m_target = value;
            }
        }
    }
}
