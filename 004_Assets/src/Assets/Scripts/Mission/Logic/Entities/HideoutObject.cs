namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// An interactable object the player hides in (bench, haystack, rooftop garden)
    /// </summary>
    public class HideoutObject : InteractableMissionObject
    {
    }
}
