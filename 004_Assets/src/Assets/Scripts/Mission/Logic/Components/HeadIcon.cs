/*
 * Per-turn and per-frame updated component that holds icons for an entity: one main icon set
 * through IconAttachment, plus a list of custom icons added and removed one at a time through
 * AddCustomIconAttachment and RemoveCustomIconAttachment. SetInteractable takes a callback that
 * receives this HeadIcon and returns a bool. Attach, Detach, OnRegistered and OnUnregistered are
 * its component lifecycle hooks.
 */
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Logic.Entities;
using System.Collections.ObjectModel;
using SharedBaseLib.Core;
using System;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class HeadIcon : TurnAndFrameUpdateableComponent
    {
        private EntityIcon m_iconAttachment;
        private readonly BBList<EntityIcon> m_customAttachments;
        /// <summary>
        /// ReadOnlyCollection view over the custom icon list, so readers cannot add or remove icons
        /// through it.
        /// </summary>
        private readonly ReadOnlyCollection<EntityIcon> m_customAttachmentsAccess;

        /// <summary>
        /// Receives this HeadIcon and returns a bool; it is stored by SetInteractable.
        /// </summary>
        private Func<HeadIcon, bool> m_callback;

        private float m_FrameUpdateIntervalSeconds;

        public bool IsVisible { set {  } }

        #region Component

        public override void Attach(EntityWrapperComponent _wrapperComponent)
        {

        }

        public void SetInteractable(Func<HeadIcon, bool> _callback)
        {

        }

        public override void Detach()
        {

        }

        public override void OnRegistered()
        {

        }

        public override void OnUnregistered()
        {

        }

        #endregion

        #region IUpdateable

        public override void DoTurnUpdate(int _deltaTurns)
        {

        }

        public override void DoFrameUpdate(float _deltaTime)
        {

        }

        #endregion

        #region LogicInterface to HeadIcon

        public EntityIcon IconAttachment { set {  } }

        public void AddCustomIconAttachment(EntityIcon _icon)
        {

        }

        public void RemoveCustomIconAttachment(EntityIcon _icon)
        {

        }

        #endregion
    }
}
