/*
 * Hideout-entry state whose OnStartJump override does nothing. Everything else comes from its base
 * class.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;


public class AnimationStateHayStackEnter : AnimationStateHideoutEnterBase
{
    protected override void OnStartJump()
    {
    }
}
