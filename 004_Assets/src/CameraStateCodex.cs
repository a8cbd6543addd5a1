/*
 * Camera state built directly on CameraStateBase. It holds an Animation, a codex entry and an exit
 * time, and it overrides copying, start, update and end.
 */
using Assets.Scripts.Mission.Camera;
using Assets.Scripts.Mission.Logic.Components;
using UnityEngine;

public class CameraStateCodex : CameraStateBase
{
    private const string LocatorName = "Cam_Locator";

    private Animation m_animation;

    private CodexEntry m_codexEntry;

    private float m_codexExitTime;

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
}
