/*
 * Hideout-entry state that overrides OnStateEntered with an empty handler. Enter, exit and
 * root-motion handling come from AnimationStateHideoutEnterBase.
 */
using Assets.Scripts.Animation;
using static Assets.Scripts.Mission.Logic.Components.InteractionLocators;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;


public class AnimationStateRooftopGardenEnter : AnimationStateHideoutEnterBase
{
    private RooftopGarden m_rooftopGarden;
    private Locator m_locator;

    //------------------------------------------------------------------------

    protected override void OnStateEntered(object sender, AnimatorStateMachine.StateEventArgs _event)
    {
    }
}
