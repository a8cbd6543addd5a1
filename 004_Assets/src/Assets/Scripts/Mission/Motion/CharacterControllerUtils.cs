using UnityEngine;

namespace Assets.Scripts.Mission.Motion
{
    /// <summary>
    /// Path helpers of the character controller.
    /// </summary>
    public static class CharacterControllerUtils
    {
        /// <summary>
        /// Finds the nav mesh point nearest to a position (NavMesh.SamplePosition's signature).
        /// </summary>
        public delegate bool SamplePositionFunc(Vector3 _sourcePosition, out NavMeshHit _hit, float _maxDistance, int _areaMask);

        /// <summary>
        /// Computes the path from the nav mesh point under the start to the nav mesh point the given distance
        /// further in the given direction; false when either point is off the nav mesh or no path joins them
        /// (or only a partial one, unless allowed).
        /// </summary>
        public static bool CalcNewPath(Vector3 _start, Vector3 _direction, float _distance, int _areaMask,
                                       out NavMeshPath _path, bool _allowPartial, SamplePositionFunc _samplePosition)
        {
            _path = new NavMeshPath();

            NavMeshHit startHit;
            if (!_samplePosition(_start, out startHit, _distance, _areaMask))
            {
                return false;
            }

            NavMeshHit endHit;
            if (!_samplePosition(startHit.position + _direction * _distance, out endHit, _distance, _areaMask))
            {
                return false;
            }

            if (!NavMesh.CalculatePath(startHit.position, endHit.position, _areaMask, _path))
            {
                return false;
            }

            return _allowPartial || _path.status != NavMeshPathStatus.PathPartial;
        }
    }
}
