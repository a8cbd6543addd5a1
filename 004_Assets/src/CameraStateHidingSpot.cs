/*
 * Abstract orbit camera state for hiding spots; the bench state derives from it. It keeps
 * candidate orientations, each recording a rotation, an angle and whether a hit occurred. It works
 * out the best orientation privately, can draw the candidates for debugging, and overrides start
 * and update.
 */
using System.ComponentModel.Design;
using Assets.Scripts.Mission.Camera;
using SolraDor.Debug;
using UnityEngine;

public abstract class CameraStateHidingSpot : CameraStateOrbit
{
    private OrientationSortObject[] m_orientations;

    /// <summary>
    /// Its properties have private setters, so instances are fixed once created.
    /// </summary>
    internal sealed class OrientationSortObject
    {
        public Quaternion Orientation { get; private set; }
        public float Angle { get; private set; }
        public bool Hit { get; private set; }

        public OrientationSortObject(Quaternion _orientation, float _angle, bool _hit)
        {
        }
    }

    protected override void CalculateReference()
    {
    }

    public override void StartState(ICameraState _previous)
    {
    }

    private void CalculateBestOrientation()
    {
    }

    public override void UpdateState()
    {
    }

    private void DrawDebugOrientations(OrientationSortObject[] _orientations)
    {
    }
}
