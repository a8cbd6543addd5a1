// Stand-in for Unity's UnityEngine.DisallowMultipleComponent (an editor/serialization attribute; no effect here).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DisallowMultipleComponent : Attribute
    {
    }
}
