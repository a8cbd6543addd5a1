/*
 * Circle-shaped formation: the concrete type whose CalculateLocalPositions AbstractFormation calls
 * when it resets members and recalculates their positions.
 */
using UnityEngine;

namespace Assets.Scripts.Mission.AI.Formations
{
    public class FormationCircle : AbstractFormation
    {
        #region MEMBERS

        private const float DeviationThreshold = 0.01f;
        private const float FactorHalfExtend = 0.5f;

        #endregion // MEMBERS

        #region FORATION

        protected override void CalculateLocalPositions()
        {
        }

        #endregion // FORMATION
    }
}
