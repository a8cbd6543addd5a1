/*
 * Declares the codex task. Its parameters name the codex and the selected interaction locator, and
 * its properties put it on the default layer with a template stamped Codex.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using static Assets.Scripts.Mission.Logic.Components.InteractionLocators;
using IFunComponent = Assets.Scripts.Mission.Logic.Components.IFunComponent;

public class AnimationTaskCodex : AnimationTaskBase
{
    #region params
    public new class Parameters : AnimationTaskParameters
    {
        public Codex Codex { get; set; }
        public Locator SelectedLocator { get; set; }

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

    public const AnimationTaskType sTaskType = AnimationTaskType.Codex;
    public override AnimationTaskType TaskType { get { return sTaskType; } }

    /// <summary>
    /// Other code can read the codex's entity id; only this class can set it.
    /// </summary>
    public EntityId CodexId
    {
        private set;
        get;
    }
}
