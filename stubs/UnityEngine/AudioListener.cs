// Stand-in for Unity's UnityEngine.AudioListener: the global volume and pause.
namespace UnityEngine
{
    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }

        /// <summary>Silence: the stand-in mixes no sound.</summary>
        public static void GetOutputData(float[] samples, int channel)
        {
            System.Array.Clear(samples, 0, samples.Length);
        }

        public static void GetSpectrumData(float[] samples, int channel, FFTWindow window)
        {
            System.Array.Clear(samples, 0, samples.Length);
        }
    }
}
