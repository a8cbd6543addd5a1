// Stand-in for Unity's UnityEngine.YieldInstruction: base of what a coroutine can yield.
namespace UnityEngine
{
    public class YieldInstruction
    {
    }
}
