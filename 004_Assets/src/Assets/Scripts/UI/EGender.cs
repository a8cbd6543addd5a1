namespace Assets.Scripts.UI
{
    /// <summary>The gender of an avatar, as its humanoid is defined.</summary>
    public enum EGender
    {
        Male,
        Female
    }
}
