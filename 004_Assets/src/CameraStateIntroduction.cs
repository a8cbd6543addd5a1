/*
 * Camera state that plays an introduction. It tracks elapsed time against a clip length, holds an
 * Animation and a Unity camera, and exposes OnAnimationEvent and OnAbortedIntroduction for outside
 * callers.
 */
using Assets.Scripts.Mission.Camera;
using Assets.Scripts.Mission.Logic.StateMachines;
using SolraDor.Common;
using UnityEngine;

public class CameraStateIntroduction : CameraStateBase
{
    private float m_time;
    private float m_clipLength;

    private Animation m_animation;

    private UnityEngine.Camera m_camera;

    public override void CopyFrom(ICameraState _src)
    {
    }

    public override void StartState(ICameraState _previous)
    {
    }

    public override void UpdateState()
    {
    }

    public override void EndState()
    {
    }

    public void OnAnimationEvent(string _desc)
    {
    }

    public void OnAbortedIntroduction()
    {
    }
}
