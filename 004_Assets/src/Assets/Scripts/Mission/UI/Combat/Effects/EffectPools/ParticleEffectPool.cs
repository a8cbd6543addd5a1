/*
 * Times active particle effects: Play turns an effect on and records its seconds left, and each
 * Update call subtracts the elapsed time. Update turns off and drops the effects whose time ran
 * out, and drops those whose object was destroyed. Effects expire only as Update is called.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Mission.UI.Combat.Effects.EffectPools
{
    /// <summary>
    /// The particle effects playing for a time: each is deactivated, back to the pool, once its time is up
    /// </summary>
    public static class ParticleEffectPool
    {
        private class Entry
        {
            public GameObject Effect;
            public float RemainingTime;
        }

        private static readonly List<Entry> s_Playing = new List<Entry>();

        public static void Play(GameObject _effect, float _duration)
        {
            if (_effect == null)
            {
                return;
            }
            _effect.SetActive(true);
            s_Playing.Add(new Entry { Effect = _effect, RemainingTime = _duration });
        }

        public static void Update(float _timeDelta)
        {
            // Walking backward lets RemoveAt(i) drop an entry without skipping the next; e.g. a 2s
            // effect with 0.5s deltas reaches 0 on the fourth call.
            for (int i = s_Playing.Count - 1; i >= 0; i--)
            {
                Entry entry = s_Playing[i];
                // Entry is a class, so this subtraction persists in the list.
                entry.RemainingTime -= _timeDelta;
                if (entry.Effect == null || entry.RemainingTime <= 0f)
                {
                    if (entry.Effect != null)
                    {
                        entry.Effect.SetActive(false);
                    }
                    s_Playing.RemoveAt(i);
                }
            }
        }
    }
}
