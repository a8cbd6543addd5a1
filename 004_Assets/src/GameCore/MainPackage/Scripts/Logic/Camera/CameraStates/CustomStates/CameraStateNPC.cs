using Assets.Scripts.Mission.Logic.Entities.Actors;
using Assets.Scripts.Mission.Logic.Entities.Components;
using UnityEngine;

public class CameraStateNPC : CameraStateScripted
{
    private Animator m_animator;
}
