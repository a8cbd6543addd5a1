using Assets.Scripts.UI;
using Assets.Scripts.UI.Ingame.Behaviours;

namespace Assets.Scripts.Mission.UI
{
    public partial class UIDownloadScreen
    {
        public override UIScreenWidgetManager.EUiScreenWidget ScreenWidgetType { get { return UIScreenWidgetManager.EUiScreenWidget.DownloadScreen; } }

        public override UIBaseBehaviour Details { get { return m_screenDetails; } }
    }
}
