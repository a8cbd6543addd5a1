/*
 * Connects the hireling screen to the player pool and to the detail view. Awake subscribes to its
 * UIScreen's activate and exit events, and OnDestroy unsubscribes. Activating adds each hireling
 * from PlayerHirelingsController to the game's player pool with hireling origin; exiting removes
 * pool assassins of that origin. CreateElements instantiates one tab per hireling under the grid,
 * routes its click to OnclickedTab and fills it. A click makes that tab the selected one and shows
 * it in HirelingDetail.
 */
using System.Collections.Generic;
using UnityEngine;
using AcierProtocol;
using Assets.Scripts.Mission.UI.LogicInterface;
using PlayerHirelingsController = Assets.Scripts.UI.DataManagement.PlayerHirelingsController;
using Assets.Scripts.UI.ScreenManager;

namespace Assets.Scripts.UI.HirelingScreen
{
    /// <summary>
    /// This class mainly handles the navigation when the user clicks on the various hireling pictures.
    /// </summary>
    public class HirelingData : MonoBehaviour
    {
        [SerializeField]
        private GameObject m_hirelingTabPrefab;

        [SerializeField]
        private HirelingDetail m_hirelingDetail;

        [SerializeField]
        private UIGrid m_tabContainer;

		[SerializeField]
		private GameObject startButton;
		

        // The entries which represent the players available hirelings.
        private readonly List<HirelingTab> m_hirelingTabList = new List<HirelingTab>();

        private HirelingTab m_clickedTab;

        private UIScreen m_screen;

#region EventHandling
        void Awake()
        {
            m_screen = GetComponent<UIScreen>();

            // Without a UIScreen nothing is subscribed, and OnDestroy returns early for the same
            // reason.
            if(m_screen == null)
                return;

            m_screen.OnActivate += OnScreenActivate;
			m_screen.OnExit += OnScreenExit;
        }

        void OnDestroy()
        {
            if (m_screen == null)
                return;

            m_screen.OnActivate -= OnScreenActivate;
			m_screen.OnExit -= OnScreenExit;
        }

        void OnScreenActivate()
        {
            var aaaIds = PlayerHirelingsController.GetInstance();
            foreach (var aaa in aaaIds.HirelingAssassins)
            {
                // Added by database id with Hireling origin and its AI profile; OnScreenExit later
                // uses that origin to decide what to remove.
                GameLogic.Instance.GameLoop.PlayerPool.AddAssassin(aaa.DBId, PlayerPool.EPlayerOrigin.Hireling, aaa.HirelingAssassinAiProfile);
            }
        }

		void OnScreenExit()
		{
			foreach (var assassin in PlayerPool.Instance.Assassins)
			{
                // Only hireling-origin assassins are removed; every other assassin in the pool
                // stays.
                if ( assassin.Origin == PlayerPool.EPlayerOrigin.Hireling )
				{
					PlayerPool.Instance.RemoveAssassin(assassin.m_data.GetDBId);
				}
			}
		}
#endregion

        private void CreateElements()
        {           
            var hirelings = PlayerHirelingsController.GetInstance().HirelingAssassins;

            foreach (var hireling in hirelings)
            {
                var go = NGUITools.AddChild(m_tabContainer.gameObject, m_hirelingTabPrefab);

                var hirelingTab = go.GetComponent<HirelingTab>();

                // The index is taken before the tab is added, so tabs are named HirelingTab_0,
                // HirelingTab_1 and so on. It also matches the tab's place in m_hirelingTabList,
                // which ConnectHirelingToTab reads.
                var tabIndex = m_hirelingTabList.Count;

                hirelingTab.gameObject.name = "HirelingTab_" + tabIndex;

                // EventDelegate.Set replaces any click delegates already on the button, so the
                // only handler left is OnclickedTab.
                EventDelegate.Set(hirelingTab.GetComponent<UIButton>().onClick,
                    OnclickedTab);

                // Mark the first assassin in the list as the selected one.
                if (tabIndex == 0)
                {
                    m_clickedTab = hirelingTab;
                }

                // Must be added before ConnectHirelingToTab runs, since that method indexes this
                // list with tabIndex.
                m_hirelingTabList.Add(hirelingTab);

                ConnectHirelingToTab(hireling, tabIndex);          
            }

            // The grid is laid out once after all tabs exist, then all root widgets are
            // repositioned immediately.
            m_tabContainer.Reposition();

            ScreenManager.ScreenManager.RepositionAllRootWidgetsImmediately();
        }

        private void FillData()
        {
            // No tab is selected until CreateElements or a click sets one; until then an error is
            // logged instead of updating the detail view.
            if (m_clickedTab == null)
            {
                Assets.Scripts.Misc.Logger.LogError(Assets.Scripts.Misc.Logger.EMode.UI, "Tried to fill the Hireling-Details, but the selected hireling assassins has not been initialized");
                return;
            }

            m_hirelingDetail.UpdateData(m_clickedTab);
        }

        private void OnclickedTab()
        {
            // UIButton.current is the button whose event is being handled, so this lookup only
            // works inside the click callback.
            m_clickedTab = UIButton.current.GetComponent<HirelingTab>();

            FillData();
        }

        private void ConnectHirelingToTab(HirelingAssassin _hireling, int _tabIndex)
        {
            PlayerHirelingsController playerHirelingControllerInstance =
                PlayerHirelingsController.GetInstance();

            // The hireling is looked up again from the controller by its hireling id rather than
            // using the passed record directly.
            m_hirelingTabList[_tabIndex].UpdateData(playerHirelingControllerInstance.GetHirelingAssassin(_hireling.HirelingAssassinId.HirelingId));
        }
    }
}
