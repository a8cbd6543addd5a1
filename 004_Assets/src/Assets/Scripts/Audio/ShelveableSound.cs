namespace Assets.Scripts.Audio
{
    using global::Database;

    /// <summary>
    /// A controller whose sounds are shared by every player of the controller, kept until it is unloaded.
    /// </summary>
    public class ShelveableSound : AudioController
    {
        public ShelveableSound(AudioControllerDef _def)
            : base(_def)
        {
        }
    }
}
