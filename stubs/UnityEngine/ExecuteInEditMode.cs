// Stand-in for Unity's UnityEngine.ExecuteInEditMode (an editor/serialization attribute; no effect here).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }
}
