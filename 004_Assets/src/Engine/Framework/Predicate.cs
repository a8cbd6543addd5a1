/*
 * Two- and three-argument bool predicates. Their contravariant parameters let a predicate over
 * base types stand where derived types are expected.
 */
using System;

namespace Assets.Scripts.Engine
{
    public delegate bool Predicate<in T1, in T2>(T1 _t1, T2 _t2);
    public delegate bool Predicate<in T1, in T2, in T3>(T1 _t1, T2 _t2, T3 _t3);
}
