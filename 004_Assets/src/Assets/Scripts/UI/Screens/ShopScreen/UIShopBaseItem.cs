/*
 * Base class of the shop entry views. Each subclass states the node kind it shows through
 * ShopDataNodeType. Unity's Awake and OnDestroy forward to OnAwake and OnDestroyItem, and NGUI's
 * OnPress and OnDragStart messages forward to OnItemPress and OnItemDragStart, so subclasses
 * override these hooks. UpdateData stores the node in CurrentShopBaseNode.
 */
using System.Collections.Generic;
using AcierProtocol;
using UnityEngine;
using Assets.Scripts.UI.NGUIExtensions.Tweens;
using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.Screens.ShopScreen 
{
    public abstract class UIShopBaseItem : MonoBehaviour
    {
        public enum EShopItemViewType
        {
            ItemMain,
            ItemInfo,
            Category,
        }
        /// <summary>
        /// CreateCategoryItem asks for Category when the node is a ShopCategoryNode and for Item
        /// otherwise.
        /// </summary>
        public enum EShopNodeType
        {
            Category,
            Item,
            Advertisement,
        }

        


        [SerializeField]
        private UnityEngine.Transform m_mainContainerTransform;
        [SerializeField]
        private UISprite m_newIndicatorSprite;
        [SerializeField]
        private BoxCollider m_boxCollider;
        [SerializeField]
        private GameObject m_onEnterTweensGameObject;

        public static UIShopBaseItem Current = null;

        public bool IsSelected
        {
            get;
            protected set;
        }
        public ShopBaseNode CurrentShopBaseNode
        {
            get;
            protected set;
        }
        public BBTargetedTween[] EnterScreenTweens
        {
            get;
            private set;
        }
        
        
        [HideInInspector]
        public List<EventDelegate> OnSelected;

        public abstract EShopNodeType ShopDataNodeType
        {
            get;
        }
        

        public void ResetScale()
        {
           
        }
        /// <summary>
        /// The category and item views call this first, so their code after it can read
        /// CurrentShopBaseNode.
        /// </summary>
        public virtual void UpdateData(ShopBaseNode _baseNode)
        {
            CurrentShopBaseNode = _baseNode;
        }

        public virtual void ResetItemContainer()
        {
        }

        public void ActivateColliders(bool _status)
        {
        }

        protected virtual void OnAwake()
        { 
        }
        protected virtual void OnDestroyItem()
        {
        }
        protected virtual void OnItemClicked()
        {
        }
        protected virtual void OnItemPress(bool _pressed)
        {
        }
        protected virtual void OnItemDragStart()
        {
            
        }


        private void Awake()
        {
            OnAwake();
        }
        private void OnDestroy()
        {
            OnDestroyItem();
        }


        //*************** event callbacks
        private void OnPress(bool _pressed)
        {
            OnItemPress(_pressed);
        }
        private void OnDragStart()
        {
            OnItemDragStart();
        }

      
    }
}
