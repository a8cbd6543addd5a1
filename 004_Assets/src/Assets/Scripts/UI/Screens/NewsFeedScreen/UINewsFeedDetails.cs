/*
 * Fills the news feed screen. On activation it shows the waiting indicator and asks the shared
 * manager for fresh entries. When the manager reports back, the old item objects are replaced by
 * one per entry, cloned from the template under the table. The table is then repositioned, the
 * indicator hidden, and the table's panel marked dirty with its alpha set to 0.01. Leaving the
 * screen drops the subscription, so a late answer does not rebuild a hidden screen.
 */
namespace Assets.Scripts.UI.Screens.NewsFeedScreen
{
    using System.Collections.Generic;
    using Assets.Scripts.UI.NGUIExtensions.Tweens;
    using Assets.Scripts.UI.ScreenManager;
    using Assets.Scripts.UI.TweenHandling;
    using Screens.NewsFeedScreen.Data;
    using UnityEngine;

    public class UINewsFeedDetails : MonoBehaviour
    {
        #region serialized members
        
        [SerializeField]
        private UISprite m_waitingIndicator;

        /// <summary>
        /// Cloned once per entry, and each clone is activated, so the template itself can stay
        /// inactive.
        /// </summary>
        [SerializeField]
        private GameObject m_newsFeedItemTemplet;

        [SerializeField]
        private UITable m_newsFeedItemTable;

        [SerializeField]
        private UIRect m_centerAnchorRect;

        [SerializeField]
        private TweenHandler m_tweenHandler;
        
        [SerializeField]
        private UIScreenChanger m_screenChanger;
        
        #endregion

        #region members
        
        private int m_waitingForResizeCounter = 0;

        private List<UINewsFeedItemDetails> m_newsFeedItems;
        
        private UIScreen m_screen;
        
        #endregion
        
        #region monobehaviour methods
        
        private void Awake()
        {
            // Looked up by type name; without a UIScreen the screen never fetches.
            m_screen = GetComponent("UIScreen") as UIScreen;
            
            if(m_screen != null)
            {
                m_screen.OnScreenActivate += OnScreenActivate;
                m_screen.OnScreenDeActivate += OnScreenDeActivate;
            }
        }
        
        private void OnDestroy()
        {
            if(m_screen != null)
            {
                m_screen.OnScreenActivate -= OnScreenActivate;
                m_screen.OnScreenDeActivate -= OnScreenDeActivate;
            }
        }
        
        #endregion
        
        #region private methods

        private void UpdateFeed()
        {
            m_waitingIndicator.enabled = true;
            // Removing first keeps a single subscription when the screen is activated again before
            // an answer arrives.
            NewsFeedDataManager.Manager.OnFeedUpdated -= OnFeedUpdated;
            NewsFeedDataManager.Manager.OnFeedUpdated += OnFeedUpdated;
            NewsFeedDataManager.Manager.FetchNewDataFromServer();
        }
        
        private void OnScreenActivate()
        {
            this.UpdateFeed();
        }

        private void OnScreenDeActivate()
        {
            NewsFeedDataManager.Manager.OnFeedUpdated -= OnFeedUpdated;
        }

        private void OnFeedUpdated()
        {
            // note: an item per entry of the feeds, newest first, made from the template in the table
            NewsFeedDataManager.Manager.OnFeedUpdated -= OnFeedUpdated;
            // The items of the previous fetch are destroyed, and the list starts anew.
            if (m_newsFeedItems != null)
            {
                foreach (UINewsFeedItemDetails item in m_newsFeedItems)
                {
                    Destroy(item.gameObject);
                }
            }
            m_newsFeedItems = new List<UINewsFeedItemDetails>();
            List<NewsFeedDataBase> entries = NewsFeedDataManager.Manager.Entries;
            for (int i = 0; i < entries.Count; ++i)
            {
                GameObject entry = NGUITools.AddChild(m_newsFeedItemTable.gameObject, m_newsFeedItemTemplet);
                // Items are named News0, News1 and so on, in entry order, which is newest first.
                entry.name = "News" + i;
                entry.SetActive(true);
                UINewsFeedItemDetails item = entry.GetComponent<UINewsFeedItemDetails>();
                item.UpdateData(entries[i]);
                m_newsFeedItems.Add(item);
            }
            m_newsFeedItemTable.Reposition();
            OnTableReposition();
        }
        
        private void FillTweenHandler()
        {
            var position = gameObject.GetComponent<BBTweenPosition>();
            var alpha = gameObject.GetComponentInChildren<TweenAlpha>();

            if (position != null && alpha != null)
            {
                m_tweenHandler.TweensToPlay.Add(position);
                m_tweenHandler.TweensToPlay.Add(alpha);
            }
        }

        private void OnResized()
        {
            OnTableReposition();
        }

        /// <summary>
        /// Clears repositionNow because Reposition has just run, shows the table, and forces its
        /// panel to rebuild with every draw call cleared before setting the alpha.
        /// </summary>
        private void OnTableReposition()
        {
            m_waitingIndicator.enabled = false;
            m_newsFeedItemTable.repositionNow = false;
            NGUITools.SetActive(m_newsFeedItemTable.gameObject, true);

            NGUITools.SetDirty(m_newsFeedItemTable);
            NGUITools.SetDirty(m_newsFeedItemTable.GetComponent<UIPanel>(), UIDrawCall.Clearing.ClearAll);
            m_newsFeedItemTable.GetComponent<UIPanel>().alpha = 0.01f;
        }
        #endregion
    }
}
