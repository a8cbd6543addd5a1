using Assets.Scripts.Animation;
using Assets.Scripts.Mission.AcierNavigation;
using static Assets.Scripts.Mission.Logic.Components.InteractionLocators;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

using AnimatorStates_PlayerParkour;

public class AnimationStateRooftopGardenEnter : AnimationStateHideoutEnterBase
{
    private RooftopGarden m_rooftopGarden;
    private Locator m_locator;

    //------------------------------------------------------------------------

    protected override void OnStateEntered(object sender, AnimatorStateMachine.StateEventArgs _event)
    {
    }
}
