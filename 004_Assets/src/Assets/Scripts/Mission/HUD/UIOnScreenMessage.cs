/*
 * Shows queued on-screen messages one at a time. Text arrives either through ShowMessage(string)
 * or as InfoEvents received through a "SendInfoEvent" registration sent to all entities, and
 * translated events are queued as QueueMessage items. UpdateFrame dequeues the next item whenever
 * no message is current or the current one has been invalidated. The behaviour's
 * OnMessageTextHidden event clears the current message and pulls the next one. A newly queued
 * prompt invalidates a prompt being shown, and the outro unsubscribes, stops queue processing and
 * hides all messages.
 */
using System.Collections.Generic;
using FensaZa;
using AcierProtocol;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.UI.Ingame;
using Assets.Scripts.UI.Ingame.Behaviours;
using UnityEngine;
using Assets.Scripts.UI;

namespace Assets.Scripts.Mission.HUD
{
    public class UIOnScreenMessage : UIBase
    {
        #region Fields
        private UIOnScreenMessageBehaviour m_onScreenMessageBehaviour;

        public override UIScreenWidgetManager.EUiScreenWidget ScreenWidgetType { get { return UIScreenWidgetManager.EUiScreenWidget.OnScreenMessage; } }

        public override UIBaseBehaviour Details { get { return m_onScreenMessageBehaviour; } }
        /// <summary>
        /// Reset to false by InitLogic on every scene load.
        /// </summary>
        private bool m_waitForTap;
        /// <summary>
        /// First in, first out: messages are shown in arrival order.
        /// </summary>
        private readonly Queue<QueueMessage> m_queuedMessagesQueue = new Queue<QueueMessage>();
        /// <summary>
        /// Once set, UpdateFrame stops pulling from the queue.
        /// </summary>
        private bool m_isOutroRunning = false;
        /// <summary>
        /// Message currently on screen, or null when the slot is free.
        /// </summary>
        private QueueMessage m_currentMessage = null;

        /// <summary>
        /// IsValid false marks a message that has been displaced or must be skipped; EventType
        /// keeps its default for plain strings.
        /// </summary>
        private class QueueMessage
        {
            public string Message;
            public bool IsValid;
            public EInfoEventType EventType;
        }

        #endregion Fields
        
        #region Public Functions
        public UIOnScreenMessage() { }

        private UIOnScreenMessageBehaviour ScreenMessageBehaviour
        {
            set
            {
                // Null and the same instance are ignored, so the hidden handler is not subscribed
                // twice to one behaviour.
                if(m_onScreenMessageBehaviour != value && value != null)
                {
                    m_onScreenMessageBehaviour = value;
                    m_onScreenMessageBehaviour.OnMessageTextHidden += OnScreenMessageBehaviourOnHidden;
                }
            }
        }

        private void OnScreenMessageBehaviourOnHidden()
        {
            // The current message is cleared first so that UpdateQueue sees a free slot and shows
            // the next one straight away.
            m_currentMessage = null;
            UpdateQueue();
        }

        //used to broadcast to all system the OnSceneLoaded method
        public override void OnSceneLoaded()
        {
            base.OnSceneLoaded();
            Init();
        }

        public override void OnSceneUnload()
        {
            base.OnSceneUnload();
            if(m_onScreenMessageBehaviour != null)
            {
                // Only the event is detached; the field still refers to the behaviour.
                m_onScreenMessageBehaviour.OnMessageTextHidden -= OnScreenMessageBehaviourOnHidden;
            }
        }
        
        public override void OnMissionLoaded()
        {
        }

        public override void OnMissionUnload()
        {
            base.OnMissionUnload();
        }

        public override void OnMissionEnded()
        {
        }

        public override void OnMissionOutroStarted()
        {
            // Detaching here stops a hidden callback from pulling another message during the
            // outro, and m_isOutroRunning stops UpdateFrame from doing so.
            m_onScreenMessageBehaviour.OnMessageTextHidden -= OnScreenMessageBehaviourOnHidden;
            m_isOutroRunning = true;

            m_onScreenMessageBehaviour.HideMessages();
        }

        public override void SetVisible(bool _value)
        {
            base.SetVisible(_value);
        }
        #endregion

        #region UI

        public override void UpdateFrame(float _deltaTime)
        {
            if(!m_isOutroRunning)
            {
                UpdateQueue();
            }

            UpdateTransformations();
        }
        #endregion Utility Methods

        #region Init

        public void ShowMessage(string _message)
        {
            // Plain strings are always valid and carry no event type, so they never invalidate a
            // prompt or get invalidated by one.
            m_queuedMessagesQueue.Enqueue(new QueueMessage()
                {
                    Message = _message,
                    IsValid = true
                });
        }

        void Init()
        {
            // Leftovers from the previous scene are dropped before the new behaviour is attached
            // through the property setter, which subscribes to its hidden event.
            m_queuedMessagesQueue.Clear();
            ScreenMessageBehaviour = UIScreenWidgetManager.Instance.GetBehaviour<UIOnScreenMessageBehaviour>(ScreenWidgetType, null);

            InitLogic();   
            // The registration is broadcast to every entity, and each InfoEvent they send reaches
            // OnSendInfoEvent.
            MissionManager.Instance.EntityManager.SendMsgToAll(new BuffRegistrationMessage("SendInfoEvent", OnSendInfoEvent));

        }

        void InitLogic()
        {
            m_waitForTap = false;
        }

        #endregion Init

        #region Internal Logic
        void UpdateQueue()
        {
            // For example, while a valid prompt is shown the queue waits; as soon as a newer
            // prompt invalidates it, the next item is dequeued even though the old text may still
            // be on screen.
            if(m_queuedMessagesQueue.Count > 0 && (null == m_currentMessage || !m_currentMessage.IsValid))
            {
                m_currentMessage = m_queuedMessagesQueue.Dequeue();
                ShowMessage(m_currentMessage);
            }
        }
        #endregion Internal Logic

        void ShowMessage(QueueMessage _newMessage)
        {
            if (_newMessage == null || !_newMessage.IsValid)
            {
                // A null or invalid item leaves the slot free, so the next UpdateQueue call moves
                // on to the following message.
                m_currentMessage = null;
                return;
            }

            if(_newMessage.Message != null)
            {
                if(_newMessage.EventType == EInfoEventType.VerbInfo)
                {
                    // Verb messages pass their text to OnButtonPressed, show as verb text and
                    // return without the validity predicate used below.
                    m_onScreenMessageBehaviour.OnButtonPressed(_newMessage.Message);
                    m_onScreenMessageBehaviour.ShowMessageVerb(_newMessage.Message);
                    return;
                }

                m_onScreenMessageBehaviour.ShowMessageInfo(_newMessage.Message);
            }
            QueueMessage newMessage = _newMessage;
            // The message is copied into a local variable so the lambda captures this item. The
            // predicate stays true only while the item is still current and valid, which lets the
            // behaviour drop a message that has been replaced.
            System.Func<bool> isValidFunction = () => newMessage == m_currentMessage && newMessage.IsValid;
            m_onScreenMessageBehaviour.OnButtonPressed(isValidFunction);
        }

        void ShowMessage(InfoEvent _messageEvent)
        {
            if(_messageEvent != null)
            {
                UIInGameLanguage infoUILanguage = QueryResource.Provider.InGameLanguage;
                string translation = infoUILanguage.GetTranslation(_messageEvent.DataName);

                if(translation != null)
                {
                    // The translation is combined with the event's parameter list before it is
                    // queued, carrying the event's validity and info type.
                    string message = QueryResource.Provider.InGameLanguage.ConstructMessageFromTranslationAndParam(translation, _messageEvent.ParamList);
                    m_queuedMessagesQueue.Enqueue(new QueueMessage()
                        {
                            Message = message,
                            IsValid = _messageEvent.IsValid,
                            EventType = _messageEvent.InfoType
                        });

                    // Peek returns the oldest queued item, which is the one just added only when
                    // the queue was empty before.
                    ValidateOldMessages(m_currentMessage, m_queuedMessagesQueue.Peek());
                    return;
                }
                // In debug mode a missing translation is logged and nothing is queued; otherwise,
                // and for a null event, a generic error message is queued below.
                if(MissionManager.Instance.IsDebug)
                {                    
                    GameDebug.Instance.Log(_messageEvent.DataName + " : InfoEvent message not found in the translation. You certainly forget to add it in the \"UIInGame.xls\"");
                    return;
                }
            }
            m_queuedMessagesQueue.Enqueue(new QueueMessage()
            {
                Message = "Error sending message.",
                IsValid = true,
                EventType = EInfoEventType.Info
            });
            ValidateOldMessages(m_currentMessage, m_queuedMessagesQueue.Peek());

        }
        
        private void OnButtonPressed(object _userData)
        {
            m_onScreenMessageBehaviour.OnButtonPressed(_userData);
            m_onScreenMessageBehaviour.HideMessages();
        }
        
        void OnSendInfoEvent(InfoEvent _message)
        {
            ShowMessage(_message);
        }

        void ValidateOldMessages(QueueMessage _oldMessage, QueueMessage _newMessage)
        {
            // Only a prompt replacing a prompt invalidates the old one; every other pair of types
            // is left alone.
            if(_oldMessage == null || _newMessage == null || _newMessage.EventType != EInfoEventType.Prompt || _oldMessage.EventType != EInfoEventType.Prompt)
            {
                return;
            }
            _oldMessage.IsValid = false;
        }
    }
}
