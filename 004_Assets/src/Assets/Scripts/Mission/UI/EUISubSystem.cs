/*
 * Names the UI subsystems that IUISubSystemLayout.SubSystem reports; values are implicit from
 * Combat as 0, so reordering entries renumbers them.
 */
namespace Assets.Scripts.Mission.UI
{
    public enum EUISubSystem
    {
        Combat,
        NpcInteraction,
        Minimap,
        Movement,
        ShortMessage,
        SkillBar,
        WindowImage,
        EnemyUnitFrame,
        PlayerUnitFrame,
        EagleVision,
        ResultScreen,
        OnScreenMessage,
        Objectives,
        Pause,
        Codex,
        LoadingScreen,
        MissionTargetIndicator,
        MissionIntroduction,
    }
}
