#if UNITY_DEBUG
using System.Diagnostics;
#endif
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using SharedDataLib;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Logger = SolraDor.Utils.Logger;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public partial class ParcourFeedback : MonoBehaviour
{

    public Assets.Scripts.Mission.Motion.ParcourHelper.EEnvironmentInteraction Interaction;
    public eLinkType LinkType;

    public Transform StartTransform;
    public Transform TargetTransform;

    public float LineWidth = 0.06f;
    public int LineSegments = 10;

    public float LineDefaultHeight = 1.0f;
    public float LineEdgeHeightOffset = 0.1f;

    public float LineStartHeight = 1.92f;
    public float LineStartOffset = 0.21f;
    public float LineStartDamping = 0.25f;
    public float LineEndHeight = 0.35f;
    public float LineEndOffset = 0.76f;
    public float LineEndDamping = 0.25f;

    public float ClimbLineTailApproachLength = 4.0f;
    public float ClimbLineTailFacingLength = 2.0f;
    public float ClimbLineBezierStrength = 1.0f;

    public float RunPassOverLineStartApproachLength = 3.0f;
    public float RunPassOverLineStartFacingLength = 2.0f;
    public float RunPassOverLineEndApproachLength = 4.0f;
    public float RunPassOverLineEndFacingLength = 2.0f;

    public float RunPassOverDownLineStartApproachLength = 3.0f;
    public float RunPassOverDownLineStartFacingLength = 2.0f;
    public float RunPassOverDownLineEndApproachLength = 4.0f;
    public float RunPassOverDownLineEndFacingLength = 2.0f;
    public float RunPassOverDownLineHeightOffsetMultiplier = 0.5f;
    public float RunPassOverDownLineEndFacingOffsetMultiplier = 0.5f;

    public float LineDisplayDistance = 10.0f;
    public float LineDisplayPow = 3.0f;
    public float LineFadeSpeed = 10.0f;

    public bool AlwaysAddLine = false;

    // curve defining heights along the climb curve
    public AnimationCurve ClimbLinkHeightCurve;

    // Use this for initialization
    void Start()
    {
        const int defaultSegments = 4;

        // Two vertices for each segment plus initial ones
        m_LineVertices = new Vector3[defaultSegments * 2 + 2];

        // Current vertices are low as it is the start. Position the rest afterwards
        for (int i = 1; i < m_LineVertices.Length; ++i)
            m_LineVertices[i] = m_LineVertices[0];

        BuildDefaultLine(Vector3.zero);
    }

    private void OnDestroy()
    {
        if (TouchParcourLine.Instance != null)
            TouchParcourLine.Instance.RemoveLine(gameObject);
    }

    public void Update()
    {
        BuildDefaultLine(Vector3.zero);
    }

    // Build line based on simple stencil
    void BuildDefaultLine(Vector3 offset)
    {
        float height = LineDefaultHeight + offset.y;
        float footprint = StartTransform.localScale.x * 0.3f;
        Vector3 right = StartTransform.right;
        Vector3 baseMin = StartTransform.position + offset - right * footprint;
        Vector3 baseMax = StartTransform.position + offset + right * footprint;
        Vector3 forward = StartTransform.forward;

        // Place line into the world
        // Use own object as origin
        const int count = 2;
        const int steps = 3;
        for (int i = 0; i < count; ++i)
        {
            Vector3 baseVector = i == 0 ? baseMin : baseMax;

            for (int j = 0; j < steps; ++j)
            {
                m_LineVertices[j * count + i] = baseVector + j * LineWidth * forward;
            }

            height -= 0.3f;
            int last = count * steps;
            m_LineVertices[last + i] = baseVector + steps * forward * 0.5f * LineWidth;
            m_LineVertices[last + i].y = height;
        }
    }

    void BuildPassOverDownLine(Vector3 start, Vector3 end, Vector3 edgePoint)
    {
      } 

    void BuildPassOverLine(Vector3 start, Vector3 end, Vector3 edgePoint)
    {
      }

    void BuildClimbLine(Vector3 leadStart, Vector3 climbStart, Vector3 climbEnd, Vector3 leadDirection, Vector3 climbDirection)
    {
    }

}
