/*
 * Second part of the CrowdBehavior partial class. It groups the RVO methods, the relevance update
 * with LeaveHotspot, and the station animation methods. Because it is the same class, it shares
 * every field and static declared in the other part.
 */
using Assets.Scripts.Animation;
using SharedBaseLib;
using SharedBaseLib.Core;
using UnityEngine;
using Random = UnityEngine.Random;
using SolraDor;

namespace Assets.Scripts.Crowd
{
    public partial class CrowdBehavior : MonoBehaviour
    {
        #region RVO

        private void ComputeRVO()
        {
        }

        private void AddRVO(Vector3 position, Vector3 velocity, float radius, Vector3 neighborPosition, Vector3 neighborVelocity, float neighborRadius, float correctionFactor)
        {
        }

        public void ApplyRVO()
        {
        }

        #endregion

        #region Update Relevance

        private void UpdateRelevance()
        {
        }

        public void LeaveHotspot()
        {
        }

        #endregion

        #region Station Animation

        public void PlayStationAnimation()
        {
        }

        public void LeaveStation()
        {
        }

        #endregion
    }
}
