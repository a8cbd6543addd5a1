using UnityEngine;

public partial class Outro
{
    /// <summary>
    /// Whether the object still exists (not destroyed).
    /// </summary>
    static bool IsInstanceValid(Object _object)
    {
        // Unity's overloaded != treats a destroyed object as null. A reference to a destroyed
        // object therefore reads as invalid here.
        return _object != null;
    }
}
