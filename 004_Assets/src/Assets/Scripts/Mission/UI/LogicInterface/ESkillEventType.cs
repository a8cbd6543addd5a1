namespace Assets.Scripts.Mission.UI.LogicInterface
{
    /// <summary>
    /// The kinds of skill events, grouped by who raises them: the player, the logic for a UI
    /// reaction, the logic to eject UI, or the skills whose outcome the logic follows.
    /// </summary>
    public enum ESkillEventType
    {
        // triggered by the player
        Selected,
        Triggered,

        // triggered by logic for ui reaction
        ActivityStart,
        ActivityEnd,
        CooldownFinished,

        // triggered by logic to eject ui
        Abort,
        Remove,

        // triggered by the skills whose outcome the logic follows
        ARROW,
        HACK
    }
}
