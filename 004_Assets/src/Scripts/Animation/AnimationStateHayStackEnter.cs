using Assets.Scripts.Animation;
using Assets.Scripts.Mission.AcierNavigation;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Utils;
using UnityEngine;

using AnimatorStates_PlayerParkour;

public class AnimationStateHayStackEnter : AnimationStateHideoutEnterBase
{
    protected override void OnStartJump()
    {
    }
}
