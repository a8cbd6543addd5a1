/*
 * ScriptValues describes one scripted shot. For both the camera and the look-at it chooses Player
 * or Target as the reference, an optional humanoid bone and a damping. It also sets angular start
 * speed, target speed and damping. CameraStateScripted holds a list of these and keeps one as
 * m_values. It resolves the camera and look-at bones, tracks an angle and an angular speed, and
 * caches the framed target. Each subclass says what to frame through FindTarget.
 */
using System;
using Assets.Scripts.Mission.Camera;
using SolraDor;
using UnityEngine;

[Serializable]
public class ScriptValues
{
    /// <summary>
    /// Whose position a camera or look-at point is taken from.
    /// </summary>
    public enum Reference { Player, Target }

    [SerializeField] public Reference cameraReference;
    [SerializeField] public bool useCameraBone;
    [SerializeField] public HumanBodyBones cameraBone;
    [SerializeField] public float cameraDamping;

    [SerializeField] public Reference lookAtReference;
    [SerializeField] public bool useLookAtBone;
    [SerializeField] public HumanBodyBones lookAtBone;
    [SerializeField] public float lookAtDamping;

    [SerializeField] public float angularStartSpeed;
    [SerializeField] public float angularTargetSpeed;
    [SerializeField] public float angularDamping;
}

public abstract class CameraStateScripted : CameraStateRaycast
{
    /// <summary>
    /// Candidate shots; m_values holds the one in use.
    /// </summary>
    [SerializeField] public ScriptValues[] m_valuesList;

    protected ScriptValues m_values;

    protected Transform m_cameraBone;
    protected Transform m_lookAtBone;

    protected float m_angle;
    protected float m_angularSpeed;

    private GameObject m_cachedTarget;

    /// <summary>
    /// Pairs a candidate shot with an angle and a hit flag; the private setters keep it fixed once
    /// built.
    /// </summary>
    internal sealed class SortObject
    {
        public ScriptValues Values { get; private set; }
        public float Angle { get; private set; }
        public bool  Hit    { get; private set; }

        public SortObject(ScriptValues _values, float _angle, bool _hit)
        {
        }
    }
    
    /// <summary>
    /// The subclasses shown all return CameraStateHelper.AssassinationTarget.
    /// </summary>
    protected abstract GameObject FindTarget();

    private void FindAndVerifyBone(bool useBone, ScriptValues.Reference reference, HumanBodyBones boneId, out Transform bone)
    {
        // As an out parameter it must be assigned, and here it stays null.
        bone = null;
    }

    private void Verify(Transform bone, ScriptValues.Reference reference, HumanBodyBones boneId)
    {
    }

    public override void StartState(ICameraState _previous)
    {
    }

    public override void EndState()
    {
    }
    
    private void FetchValues()
    {
    }

    protected void CalculateCameraTargetPosition()
    {
    }    

    protected void DampCameraPosition()
    {
    }

    protected void CalculateLookAtTargetPosition()
    {
    }    

    protected void DampLookAtPosition()
    {
    }

    public override void UpdateState()
    {
    }
}
