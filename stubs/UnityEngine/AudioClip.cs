// Stand-in for Unity's UnityEngine.AudioClip: a named clip with a length (read from a WAV header when
// loaded from a file).
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public float length { get; set; } = 1f;
        public int samples { get { return (int)(length * frequency); } }
        public int channels { get; set; } = 2;
        public int frequency { get; set; } = 44100;
        public bool preloadAudioData { get; set; } = true;
        public bool loadInBackground { get; set; }
        public AudioDataLoadState loadState { get; private set; } = AudioDataLoadState.Loaded;
        public bool isReadyToPlay { get { return true; } }

        public bool LoadAudioData() { loadState = AudioDataLoadState.Loaded; return true; }
        public bool UnloadAudioData() { loadState = AudioDataLoadState.Unloaded; return true; }
        /// <summary>
        /// This leaves data unchanged and returns true in this stub, unlike Unity, which copies the
        /// clip's samples into the array; SetData likewise stores nothing.
        /// </summary>
        public bool GetData(float[] data, int offsetSamples) { return true; }
        public bool SetData(float[] data, int offsetSamples) { return true; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, channels = channels, frequency = frequency, length = (float)lengthSamples / frequency };
        }

        internal static AudioClip FromBytes(string name, byte[] data)
        {
            var clip = new AudioClip { name = name };
            if (data.Length >= 44 && data[0] == 'R' && data[1] == 'I' && data[2] == 'F' && data[3] == 'F')
            {
                clip.channels = System.BitConverter.ToInt16(data, 22);
                clip.frequency = System.BitConverter.ToInt32(data, 24);
                int byteRate = System.BitConverter.ToInt32(data, 28);
                clip.length = byteRate > 0 ? (data.Length - 44f) / byteRate : 1f;
            }
            return clip;
        }
    }
}
