/*
 * Combat input interpreter with a strafing factor that others can read but only this class sets,
 * and a selection mapping curve for each instance. The selection distances, the move distance and
 * the pad-input flag are static, so every instance shares them.
 */
using AcierProtocol;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.UI;
using SolraDor.Common;
using SolraDor.Messenger;
using UnityEngine;
using Mission;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;

public sealed class CombatInterpreter : SolraDor.Acier.IconInterpreter
{
    static bool m_hasPadInput;

    float m_strafingFactor = 0.0f;
    public float StrafingFactor { get { return m_strafingFactor; } private set { m_strafingFactor = value; } }
    private bool StrafingThisFrame { set { m_strafingThisFrame = value; } }
    public static float SelectMinDistance = 0;

    public AnimationCurve SelectMappingCurve;
    public static float SelectMaxDistance;
    public static float MoveDistance;

    bool m_strafingThisFrame;

    public override bool InputEnabled {  set {} }

    public override void OnUpdate( )
    {
    }


    void UpdateStrafingFactor()
    {
    }
}
