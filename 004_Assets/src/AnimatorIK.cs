/*
 * Pins a character's feet to the ground during Unity's IK pass. On each OnAnimatorIK call the
 * IKFootR and IKFootL animator curves give a weight per foot. For a foot with weight above zero,
 * TryPinFoot casts a ray along the movement's down direction; when the hit passes the
 * character-placement navmesh check, PinFoot shapes the weight by the PinDataList windows, writes
 * it to the Animator, and hands the target position and rotation to the motor. Start disables the
 * component, so IK waits for EnableFootIK; OnDispose clears the pins, zeroes all four foot weights
 * and disables it again.
 */
using Assets.Scripts.Animation;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Inverse Kinematics Animation handling methods
/// </summary>
[RequireComponent(typeof(Animator))]
[RequireComponent(typeof(AnimationController))]
public class AnimatorIK : MonoBehaviour
{
    public class PinData
    {
        public AvatarIKGoal AvatarIKGoal;
        public float StartTime;
        public float EndTime;
    }

    /// <summary>
    /// Shared by every instance. When false, PinFoot keeps the animated bone position and the
    /// movement's up direction instead of the hit point and normal.
    /// </summary>
    public static bool PlaceOnCollider = false;

    /// <summary>
    /// Compared with the foot's IK curve value, not with clock time: the weight eases in while that
    /// value is below a pin's StartTime plus this amount.
    /// </summary>
    public static float PinIKAnticipateTime = 0.075f;

    public static float PinIKAnticipateDamping = 0.3f;

    public static float PinIKReleaseDamping = 0.2f;

    public bool EnableFootIK
    {
        set { enabled = value; }
    }

    private static readonly float MaxScanRange = 10f;

    private static readonly float HeightLimitMax = 5f;

    private static LayerMask m_colliderMask = (LayerMask)((1 << (int)EColliderLayer.RoofTile) | (1 << (int)EColliderLayer.BlackBox) | (1 << (int)EColliderLayer.MovingTile));

    private Animator m_animator;

    private AnimationController m_animationController;

    private Ray m_ray;

    private float m_averageIKWeight;

    private float[] m_lastIKWeight;

    public List<PinData> PinDataList;

    private bool m_enableFootIK;

    void Start()
    {
        m_animator = GetComponent<Animator>();
        if (m_animator)
        {
            m_animationController = GetComponent<AnimationController>();
            m_ray.origin = m_animationController.Movement.position;
            m_ray.direction = Vector3.down;
            enabled = false;
        }
    }

    void OnAnimatorIK(int layerIndex)
    {
        // Mean of the two foot curves, e.g. 0.4 and 0.8 give 0.6.
        m_averageIKWeight =
        (
            m_animator.GetFloat(AnimatorParameters.IKFootL)
            + m_animator.GetFloat(AnimatorParameters.IKFootR)
        ) * 0.5f;

        TryPinFoot(AnimatorParameters.IKFootR, AvatarIKGoal.RightFoot);
        TryPinFoot(AnimatorParameters.IKFootL, AvatarIKGoal.LeftFoot);
    }

    void TryPinFoot(int _weightParameter, AvatarIKGoal _ikgoal)
    {
        float weight = m_animator.GetFloat(_weightParameter);
        // A weight of zero or less skips the raycast, so the Animator keeps whatever weights this
        // foot had before.
        if (weight > 0)
        {
            int layerMask = m_animationController.character.Mover.GetColliderLayerMask();
            m_ray.direction = m_animationController.Movement.DownDirection;

            // The ray starts 2 units back against the down direction, so ground slightly above the
            // foot is still found; with MaxScanRange 10 it reaches 8 units past the foot.
            m_ray.origin = m_animator.GetIKPosition(_ikgoal) - m_animationController.Movement.DownDirection * 2f;

            RaycastHit raycastHit;
            if (Physics.Raycast(m_ray, out raycastHit, MaxScanRange, layerMask))
            {
                // Check if characters can be placed on a walkable surface, the agent dimension should be taken into consideration
                if (WorkingMapManager.Instance.CharacterPlacementNavMesh.HintHit(raycastHit))
                {
                    PinFoot(weight, _ikgoal, m_animator.GetIKPosition(_ikgoal), raycastHit.point, raycastHit.normal);
                }
            }
        }
    }

    /// <summary>
    /// Releases the pinned feet and stops the IK.
    /// </summary>
    public void OnDispose()
    {
        if (PinDataList != null)
        {
            PinDataList.Clear();
        }
        if (m_animator != null)
        {
            m_animator.SetIKPositionWeight(AvatarIKGoal.LeftFoot, 0f);
            m_animator.SetIKPositionWeight(AvatarIKGoal.RightFoot, 0f);
            m_animator.SetIKRotationWeight(AvatarIKGoal.LeftFoot, 0f);
            m_animator.SetIKRotationWeight(AvatarIKGoal.RightFoot, 0f);
        }
        enabled = false;
    }

    public void PinFoot(float _baseWeight, AvatarIKGoal _ikgoal, Vector3 _bonePosition, Vector3 _groundPosition, Vector3 _groundNormal)
    {
        float ikPositionValue = m_animator.GetFloat(_ikgoal == AvatarIKGoal.RightFoot ? AnimatorParameters.IKFootR : AnimatorParameters.IKFootL);

        // Each pin for this goal can scale the weight. Example: StartTime 0.5 and value 0.53,
        // which is below 0.575, give t = 0.03 / 0.3 = 0.1, and SmoothStep leaves about 0.028 of
        // the weight. SmoothStep clamps t, so a value below StartTime gives 0.
        foreach (var pinData in PinDataList)
        {
            if(_ikgoal != pinData.AvatarIKGoal)
                continue;
            if (ikPositionValue < pinData.StartTime + PinIKAnticipateTime)
            {
                _baseWeight = Mathf.SmoothStep(0, _baseWeight, (ikPositionValue - pinData.StartTime) / PinIKAnticipateDamping);
            }
            if (ikPositionValue > (pinData.EndTime + PinIKReleaseDamping))
            {
                _baseWeight = Mathf.SmoothStep(_baseWeight, 0, (ikPositionValue - (pinData.EndTime + PinIKReleaseDamping)) / PinIKAnticipateDamping);
            }
        }
        
        // A weight of zero returns before any write, so the Animator keeps weights set on an
        // earlier frame.
        if (_baseWeight <= Mathf.Epsilon)
        {
            return;
        }
        
        Vector3 groundNormal = _groundNormal;
        
        // Safety measure to prevent vertical normals
        if (Vector3.Angle(groundNormal, m_animationController.Movement.UpDirection) > Consts.CharacterClimbMovementIKNormalLimit)
        {
            groundNormal = m_animationController.Movement.UpDirection;
        }

        if (!PlaceOnCollider)
        {
            _groundPosition = _bonePosition;
            groundNormal = m_animationController.Movement.UpDirection;
        }

        // Weights are written only on change; the rotation weight is the position weight times a
        // fixed factor.
        if (!Mathf.Approximately(m_animator.GetIKPositionWeight(_ikgoal), _baseWeight))
        {
            m_animator.SetIKPositionWeight(_ikgoal, _baseWeight);
            m_animator.SetIKRotationWeight(_ikgoal, _baseWeight * Consts.CharacterClimbMovementIKRotationWeight);
        }

        m_animationController.Motor.SetIKTranslation(_ikgoal, _groundPosition);
        // The foot turns to the character's forward, with the chosen normal as its up.
        m_animationController.Motor.SetIKRotation(_ikgoal, Quaternion.LookRotation(m_animationController.Movement.OrientationRotation * Vector3.forward, groundNormal));
    }
}
