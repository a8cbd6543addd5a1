/*
 * Hiding-spot camera state for benches. It carries a serializable BenchValues block, which
 * CopyFrom can take from another instance, and a cached Bench entity.
 */
using System;
using Assets.Scripts.Mission.Camera;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

[Serializable]
public class BenchValues
{
    public BenchValues() { }
    public void CopyFrom(BenchValues _other)
    {
    }
}

public class CameraStateBench : CameraStateHidingSpot
{
    [SerializeField] public BenchValues m_benchValues;

    private Bench m_cachedBench;

    public override void CopyFrom(ICameraState _src)
    {
    }
    
    public override void EndState()
    {
    }
}
