/*
 * Orbit camera state for combat. Its serializable CombatValues hold reference thresholds, a
 * maximum target distance, a minimum obstacle distance and an orientation lock time applied when
 * rotation is released. The state keeps candidate orientations, each with its occluded-participant
 * count and angle, plus a count, a lock timer and flags for rotating and auto-align. An alignment
 * curve tunes how it swings back.
 */
using System;
using Assets.Scripts.Mission.Camera;
using Assets.Scripts.Mission.Logic.Entities;
using SolraDor;
using UnityEngine;

[Serializable]
public class CombatValues
{
    [SerializeField] public float referenceMinThreshold;
    [SerializeField] public float referenceMaxThreshold;
    /// <summary>
    /// Unlike its neighbours this field has no SerializeField mark, but Unity still serializes it
    /// because it is a public field of a Serializable class.
    /// </summary>
    public float maxTargetDistance;
    [SerializeField] public float minDistanceFromObstacles;
    [SerializeField] public float orientationLockTimeWhenReleaseRotation;

    public CombatValues() { }
    public void CopyFrom(CombatValues _other)
    {
    }
}

public class CameraStateCombat : CameraStateOrbit
{
    [SerializeField] public CombatValues m_combatValues;
    [SerializeField] public CameraAnimationCurve m_alignmentSpeed;

    private OrientationSortObject[] m_orientations;
    private int m_orientationOccludedParticipants;
    private float m_orientationLockTime;
    /// <summary>
    /// Protected so subclasses can read it; starts false.
    /// </summary>
    protected bool m_wasRotating = false;

    private bool m_autoAlign;

    /// <summary>
    /// Sealed record of one candidate orientation. Its properties have private setters, so only
    /// this class can change them.
    /// </summary>
    internal sealed class OrientationSortObject
    {
        public Quaternion Orientation { get; private set; }
        public int OccludedParticipantCount { get; private set; }
        public float Angle { get; private set; }

        public OrientationSortObject(Quaternion _orientation, int _occludedParticipantCount, float _angle)
        {
        }
    }

    public override void CopyFrom(ICameraState _src)
    {
    }
    
    public override void StartState(ICameraState _previous)
    {        
    }

    protected override void CalculateReference()
    {
    }

    protected override void CalculateRotation()
    {
    }

    private void CalculateBestOrientationWhenUserReleases()
    {
    }

    private void CalculateAutoAlignment()
    {
    }

    public override void UpdateState()
    {
    }
}
