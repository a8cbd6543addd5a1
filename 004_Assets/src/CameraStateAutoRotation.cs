/*
 * Abstract orbit camera state that adds automatic realignment. A serialized alignment-speed curve
 * and an angle window, 40 to 100 by default, hold its tuning. Subclasses may override
 * CalculateAutoAlignment, and an overload takes a plain AnimationCurve.
 */
using Assets.Scripts.Mission.Camera;
using SolraDor;
using UnityEngine;

public abstract class CameraStateAutoRotation : CameraStateOrbit
{
    [SerializeField] protected CameraAnimationCurve m_alignmentSpeed;    

    /// <summary>
    /// The lower and upper bounds of the realign window, set in the inspector.
    /// </summary>
    [SerializeField] protected float m_realignMinAngle = 40;
    [SerializeField] protected float m_realignMaxAngle = 100;

    public override void CopyFrom(ICameraState _src)
    {        
    }

    protected override void Realign()
    {        
    }

    protected override void CalculateRotation()
    {        
    }

    protected virtual void CalculateAutoAlignment()
    {        
    }

    protected void CalculateAutoAlignment(AnimationCurve _curve)
    {        
    }
}
