namespace Assets.Scripts.UI.Screens.Popup
{
    /// <summary>
    /// The assassin has skill points left to spend.
    /// </summary>
    public class SkillPointsRemainingPopupReason : IPopupReason
    {
        public string Message
        {
            get { return "You have skill points left to spend."; }
        }
    }
}
