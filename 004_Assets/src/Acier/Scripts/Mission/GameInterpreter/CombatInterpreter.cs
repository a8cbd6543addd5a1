using AcierProtocol;
using Assets.Scripts.Mission.Logic.Engine;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.UI.Widgets;
using SolraDor.Common;
using SolraDor.Messenger;
using UnityEngine;
using PelteVan.Framework.AssetManagement;
using Mission;
using PelteVan.Framework.Graphics.Blend;
using PelteVan.Framework.Graphics.Material;
using PelteVan.Framework.Graphics.ParticleSystem;
using PelteVan.Framework.Math;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;
using CyvelioSharedDataLib.Game;
using PelteVan.Framework.Core;
using PelteVan.Framework.Timer;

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
