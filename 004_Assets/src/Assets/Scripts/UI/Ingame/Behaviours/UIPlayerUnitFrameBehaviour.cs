/*
 * The player's unit frame: the shared frame plus a notoriety bar. Init refreshes the bar from the
 * mission manager's player when one exists. The five-argument Show fills the frame and then the
 * bar, while SetVisibility and Exclude only defer to the base.
 */
using UnityEngine;
using AcierProtocol;
using Assets.Scripts.UI.Ingame.Behaviours;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
    public class UIPlayerUnitFrameBehaviour : UIUnitFrameBehaviour
    {
        public UINotorietyBarBehaviour NotorietyBar;

        public UIPlayerUnitFrameBehaviour()
            : base()
        {
        }

        public override  void Init()
        {
            base.Init();

            Enemy player = MissionManager.Instance.Player;

            // With no player yet, the bar keeps its previous look until SetNotoriety or Show is
            // called.
            if (player != null)
            {
                SetNotoriety(player.Notoriety, player.CurrentAlertLevel);
            }
        }

        public override void SetVisibility(bool _visible)
        {
            base.SetVisibility(_visible);
        }

        public override void Exclude()
        {
            base.Exclude();
        }

        public void SetNotoriety(int _notoriety100, EAlertLevel _currentAlertLevel)
        {
            NotorietyBar.SetNotoriety(_notoriety100, _currentAlertLevel);
        }

        public void Show(string _name, float _healthNormalized, Assets.Scripts.Mission.UI.LogicInterface.EBuffType[] _currentBuffs, int _notoriety100, EAlertLevel _currentAlertLevel)
        {
            Show(_name, _healthNormalized, _currentBuffs);

            SetNotoriety(_notoriety100, _currentAlertLevel);
        }
    }
}
