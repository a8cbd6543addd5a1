using System;

namespace Assets.Scripts.Engine
{
    /// <summary>
    /// Defines a predicate with two inputs that results in a boolean.
    /// </summary>
    public delegate bool Predicate<in T1, in T2>(T1 obj1, T2 _obj2);

    /// <summary>
    /// Defines a predicate with three inputs that results in a boolean.
    /// </summary>
    public delegate bool Predicate<in T1, in T2, in T3>(T1 obj1, T2 _obj2, T3 _obj3);
}
