namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// A haystack the player hides in and kills from.
    /// </summary>
    public class Haystack : HideoutObject
    {
    }
}
