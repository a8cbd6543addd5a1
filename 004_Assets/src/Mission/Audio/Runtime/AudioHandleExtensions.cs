namespace Assets.Scripts.Audio
{
    public static class AudioHandleExtensions
    {
        public static void UnloadAllNowOrOnDone(this IAudioHandle _this)
        {
            UnityEngine.Debug.Log("[Audio] " + _this.GetControllerGameID() + " is Unloaded.");
        }
    }
}
