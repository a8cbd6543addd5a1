namespace Assets.Scripts.Audio
{
    public enum ELayer
    {
        Invalid = 0,

        Effect,
        Music,
        UI
    }
}
