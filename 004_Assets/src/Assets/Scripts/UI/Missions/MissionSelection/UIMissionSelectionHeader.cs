/*
 * Component for the header of the mission selection screen. It is wired in the inspector to a date
 * label, a sync status fill sprite and percentage label, a map texture, a load animation manager,
 * a scale tween and an unlock label. It also keeps a UIScreen reference and a count of
 * synchronized missions. UpdateScreenElements takes one region's UIMissionRegionData together with
 * a banner texture, a name, a map texture and an era.
 */
namespace Assets.Scripts.UI.Missions.MissionSelection
{
    using State.MissionSelection;
    using UI.Loading;
    using UI.ScreenManager;
    using UnityEngine;

    public class UIMissionSelectionHeader : MonoBehaviour
    {
        [SerializeField] private UILabel                m_dateInfo;
        [SerializeField] private UISprite               m_SyncStatusFill;
        [SerializeField] private UILabel                m_SyncStatusPercentage;
        [SerializeField] private UITexture              m_map;
        [SerializeField] private LoadAnimationManager   m_loadAnimationManager;
        [SerializeField] private TweenScale             m_TweenScale;
        [SerializeField] private UIExtendedLabel UnlockLabel;
        private UIScreen                                m_screen;
        private int numberOfSynchronizedMissions;





        private void Start()
        {

        }

        private void Awake()
        {
        }

        private void OnDestroy()
        {

        }

        private void OnDisable()
        {

        }

        private void OnScreenActivate()
        {

        }
        private void OnMissionListChanged()
        {

        }

        private void UpdateHeader()
        {

        }

        /// <summary>
        /// The parameters carry the region data, a banner and a map texture, a display name and a
        /// value of the protocol's EEra enum.
        /// </summary>
        private void UpdateScreenElements(UIMissionRegionData _regionData, Texture _banner, string _name, Texture _map, AcierProtocol.EEra _era)
        {

        }
    }
}
