/*
 * Declares the balance task. Its parameters carry the off-mesh link to cross, and its properties
 * place it on the default layer with a template of its own type.
 */
using UnityEngine;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Utilities;

public class AnimationTaskBalance : AnimationTaskBase
{
    #region params
    public new class Parameters : AnimationTaskParameters
    {
        public OffMeshLinkEntity OffMeshLink { get; set; }

        public Parameters()
            : base(sTaskType)
        {
        }
    }
    public static readonly AnimationTaskProperties Properties = new AnimationTaskProperties()
    {
        Layer = AnimationTaskManager.ELayer.Default,
        ParametersTemplate = new Parameters()
    };
    #endregion

    /// <summary>
    /// Anyone may read it, but the private setter means only this class can assign the link.
    /// </summary>
    public OffMeshLinkEntity OffMeshLinkEntity
    {
        get;
        private set;
    }

    public const AnimationTaskType sTaskType = AnimationTaskType.Balance;
    public override AnimationTaskType TaskType { get { return sTaskType; } }
}
