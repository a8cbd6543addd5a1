// Stand-in for Unity's UnityEngine.Avatar.
namespace UnityEngine
{
    public class Avatar : Object
    {
        public bool isValid { get { return true; } }
        public bool isHuman { get { return true; } }
    }
}
