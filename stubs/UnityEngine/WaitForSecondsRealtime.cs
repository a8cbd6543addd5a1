// Stand-in for Unity's UnityEngine.WaitForSecondsRealtime: resumes a coroutine after unscaled time.
namespace UnityEngine
{
    public class WaitForSecondsRealtime : YieldInstruction
    {
        public float waitTime { get; set; }

        public WaitForSecondsRealtime(float time)
        {
            waitTime = time;
        }
    }
}
