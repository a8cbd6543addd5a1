/*
 * Shows a codex entry's page in one of four prebuilt layouts, chosen by the entry's layout type.
 * GetInitialized receives the tab lists and the root table from outside, and hooks StartAlignment
 * to each top tab's sub-table repositioning. StartAlignment and UpdateOnScreenEnter both run
 * FillInData on the current tab. OnClickedTab reads the clicked button from UIButton.current, then
 * plays the previous tab's deactivation animation and the new tab's activation animation.
 * FillInData hides and blanks all four layouts before showing one, so at most one is visible after
 * it runs.
 */
using System.Collections.Generic;
using Assets.Scripts.Database;
using Assets.Scripts.UI.Loading;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.Utils;

namespace Assets.Scripts.UI
{
    public partial class CodexNavigation : MonoBehaviour
    {

        /// <summary>
        /// The four page layouts. FillInData clears every one of them on each call, so all four
        /// must be assigned in the inspector, or ClearImage throws.
        /// </summary>
        [SerializeField]
        private CodexLayout m_portrait;
        [SerializeField]
        private CodexLayout m_Landscape;
        [SerializeField]
        private CodexLayout m_landscapeCutout;
        [SerializeField]
        private CodexLayout m_plainText;

        [SerializeField]
        private UISprite m_MoveableHighlight;
        [SerializeField]
        private UILabel m_ActiveFilterIndicator;
        [SerializeField]
        private UIScrollBar m_scrollBar;
        [SerializeField]
        private UIScrollView m_scrollViewTable;
        [SerializeField]
        private UIScrollView m_scrollViewContent;

        /// <summary>
        /// Tab lists and the root table handed in by GetInitialized; of these, only m_tabs is read
        /// here, to hook repositioning.
        /// </summary>
        private List<GenericTab> m_tabs;
        private List<GenericTab> m_EraTabs;
        private List<GenericTab> m_CategoryTabs;
        private List<GenericTab> m_EntryTabs;
        private UITable m_rootContainer;
        /// <summary>
        /// The tab whose data FillInData shows; OnClickedTab sets it from the button that fired the
        /// click.
        /// </summary>
        private GenericTab currentTab = null;
        private GenericTab lastTab = null;
        private LoadAnimationManager m_loadAnimMgr;
        private bool enteredBefore = false;
        /// <summary>
        /// The layout picked by a FillInData call whose entry has a resource; the text and header
        /// are written into it.
        /// </summary>
        private CodexLayout layout = null;

        void Awake () 
        {
            // Created in Awake so that FillInData can start the loading animation on this object's
            // transform.
            m_loadAnimMgr = new LoadAnimationManager(transform);
        }

        void OnDestroy()
        {
            m_tabs = null;
            m_EraTabs = null;
            m_CategoryTabs = null;
            m_EntryTabs = null;
            m_rootContainer = null;
            currentTab = null;
            lastTab = null;
            m_loadAnimMgr = null;
        }

        /// Clear Image
        /// - Clears out Codex Layout of any old info
        void ClearImage(CodexLayout _layout)
        {
            // Hides the layout and blanks its text, header and texture. Resetting uvRect to
            // (0,0,1,1) makes the next texture show whole instead of a leftover sub-region.
            _layout.gameObject.SetActive(false);

            _layout.text.text = "";
            _layout.Header.text = "";
            _layout.Image.mainTexture = null;
            _layout.Image.uvRect = new Rect(0,0,1,1);

        }


        /// Fill In Data
        /// - Fills in our Codex Layout with resources and text.
        ///
        void FillInData( GenericTab tab)
        {
            // Every layout is cleared first, so a switch from, say, landscape to portrait never
            // leaves the old layout showing.
            ClearImage(m_portrait);
            ClearImage(m_Landscape);
            ClearImage(m_landscapeCutout);
            ClearImage(m_plainText);


            // A null tab, or a tab without data, leaves all four layouts hidden and starts no
            // loading animation.
            if (tab != null && tab.data != null)
            {
                if (tab.data.layout != null)
                {


                    // A layout is picked only when the entry has a non-empty resource array; the
                    // layout type then selects which of the four is shown.
                    if (tab.data.resource != null && tab.data.resource.Length > 0)
                    {
                        switch (tab.data.layout.layoutType)
                        {
                            case CodexDefinition.ELayoutType.TEXT:
                                m_plainText.gameObject.SetActive(true);
                                layout = m_plainText;
                                break;

                            case CodexDefinition.ELayoutType.LANDSCAPE:
                                m_Landscape.gameObject.SetActive(true);
                                layout = m_Landscape;
                                break;

                            case CodexDefinition.ELayoutType.LANDSCAPECUTOUT:
                                m_landscapeCutout.gameObject.SetActive(true);
                                layout = m_landscapeCutout;
                                break;

                            case CodexDefinition.ELayoutType.PORTRAIT:
                                m_portrait.gameObject.SetActive(true);
                                layout = m_portrait;
                                break;

                            // An unknown layout type logs an error and sets layout to null, so the
                            // text and header steps below are skipped.
                            default:
                                layout = null;
                                BbDebugger.Error("No layout matching EnumType of : {0} ",
                                   tab.data.layout.layoutType);
                                break;
                        }
                    }


                    // handle our text.
                    if (layout != null && tab.data.text != null)
                    {
                        // add appropriate text THIS NEEDS TO BE LAST!
                        layout.text.text = tab.data.text.text;
                    }

                    // handle our header
                    if (layout != null && tab.data.header != null)
                    {
                        // The header goes into the chosen layout's Header label, and the body into
                        // its text label.
                        layout.Header.text = tab.data.header.text;
                    }
         
                    // The loading animation starts whenever the entry has a layout definition,
                    // passing LoadingDone as the done callback.
                    m_loadAnimMgr.StartAnimation( _onLoadingDone: LoadingDone);

                }

            }
        }

        /// <summary>
        /// Handles a tab click. The current tab plays its deactivation animation and becomes
        /// lastTab; then the clicked tab becomes current and plays its activation animation.
        /// </summary>
        private void OnClickedTab()
        {
            if (currentTab != null) 
            {
                lastTab = currentTab;
                
                if (lastTab != null)
                {
                    lastTab.DeactivationAnimation();
                }

                currentTab = null;
            }

            // UIButton.current is the button whose click is being handled, so this only works when
            // called from an NGUI button's onClick, and that object must carry a GenericTab.
            currentTab = UIButton.current.gameObject.GetComponent<GenericTab>();
            currentTab.ActivationAnimation();

        }

        /// <summary>
        /// Re-fills the page from the current tab. It is also hooked to each sub-table's
        /// onReposition, so the page refreshes after the tab table lays itself out.
        /// </summary>
        private void StartAlignment()
        {
            FillInData(currentTab);
        }

        public void UpdateOnScreenEnter()
        {
            StartAlignment();
        }

        /// <summary>
        /// Stores the lists and the table, hooks StartAlignment to every top tab's sub-table
        /// reposition event, and collapses each tab not marked activated. Calling it twice adds the
        /// handler twice, so FillInData would then run twice per reposition.
        /// </summary>
        public void GetInitialized(List<GenericTab> getList,List<GenericTab> getListEra, List<GenericTab> getListCategory, List<GenericTab> getListEntry, UITable getContainer)
        {
            m_tabs = getList;
            m_EraTabs = getListEra;
            m_CategoryTabs = getListCategory;
            m_EntryTabs = getListEntry;
            m_rootContainer = getContainer;


            foreach (GenericTab obj in m_tabs)
            {
                obj.SubTabContainer.onReposition += StartAlignment;
                if (obj.activated == false) obj.DeActivateChildren();
            }

        }
    }
}
