using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public static class CharacterDetectionStatsComputationHelper
    {
        private static readonly int s_raycastLayerMask;

		static CharacterDetectionStatsComputationHelper()
        {
            // the physical world (walls, buildings) hides the target from the NPC
            s_raycastLayerMask = LayerMask.GetMask("Physical");
        }

        /// <summary>
        /// The detection range of its definition the NPC sees the target in this turn (kept by its awareness): the first
        /// of close, normal and extended whose detection distance the target is within and whose detection angle it is
        /// within from the NPC's forward, nothing physical between them; far away otherwise (an NPC whose definition
        /// gives no detection distances and angles sees nothing).
        /// </summary>
		public static void UpdateDetectionStats(NpcCharacter _entity, Character _target)
        {
            var awareness = _entity.Awareness;
            if (awareness == null)
            {
                return;
            }
            EDetectionRange range = EDetectionRange.FarAway;
            var definition = _entity.NpcDefinition != null ? _entity.NpcDefinition.Definition : null;
            // A missing target, definition or array leaves the range at FarAway.
            if (_target != null && definition != null && definition.DetectionDistances != null && definition.DetectionAngles != null)
            {
                Vector3 delta = _target.Position - _entity.Position;
                // Height is ignored for both distance and angle. A target 3 to the right, 4 ahead
                // and 10 above is 5 away at about 36.9 degrees.
                Vector3 horizontalDelta = new Vector3(delta.x, 0f, delta.z);
                float distance = horizontalDelta.magnitude;
                float deltaAngle = Vector3.Angle(_entity.Rotation * Vector3.forward, horizontalDelta);
                // Index i stands for range (EDetectionRange)i. Only indices present in both arrays
                // and below FarAway's value are checked, so FarAway is never picked by the loop.
                int count = Mathf.Min(Mathf.Min(definition.DetectionDistances.Length, definition.DetectionAngles.Length), (int)EDetectionRange.FarAway);
                for (int i = 0; i < count; i++)
                {
                    if (distance <= definition.DetectionDistances[i] && deltaAngle <= definition.DetectionAngles[i])
                    {
                        range = (EDetectionRange)i;
                        break;
                    }
                }
                // The raycast follows the full 3D delta, height included, unlike the distance
                // check.
                if (range != EDetectionRange.FarAway && Physics.Raycast(_entity.Position, delta, delta.magnitude, s_raycastLayerMask))
                {
                    range = EDetectionRange.FarAway;
                }
            }
            awareness.DetectionRange = range;
        }
    }
}
