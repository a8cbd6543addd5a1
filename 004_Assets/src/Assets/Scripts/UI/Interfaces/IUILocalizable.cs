namespace Assets.Scripts.UI.Interfaces
{
    /// <summary>A message for the player whose title and text are read from the localisation.</summary>
    public interface IUILocalizable
    {
        /// <summary>
        /// Shown as the popup's heading, and before the text in console lines.
        /// </summary>
        string Title { get; }

        string Description { get; }
    }
}
