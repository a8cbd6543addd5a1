/*
 * Fades the _Glow value of halo materials under the earth globe. FadeInHalo aims the fade at 1 at
 * a given speed, restarting from 0 after a 1.5 second real-time delay. ShowHalo aims at 1 at speed
 * 10, without delay or restart. Update must be called each frame by the owner: it eases the value
 * toward 1 while fading in and toward 0 otherwise, and writes it to every matching material.
 */
using UnityEngine;

namespace Assets.Scripts.UI.EnvironmentBridge
{
    public class EnvironmentGlobeHelper
    {
        float m_fadeStart;
        float m_fadeStartDelay;
        float m_fade;
        float m_speed;

        bool m_fadeInHalo;

        GameObject m_earthGlobe;

        MeshRenderer m_atmosRingRenderer;

        public EnvironmentGlobeHelper(GameObject _earthGlobe, GameObject _atmosRing)
        {
            m_earthGlobe        = _earthGlobe;
        }

        void Purge()
        {

        }

        public void Show()
        {

        }

        public void Exclude()
        {

        }

        public void FadeInHalo(float _speed)
        {
            m_fadeInHalo = true;
            m_speed = _speed;

            m_fadeStart = 0f;
            // The delay uses the unscaled real-time clock, so a changed time scale does not
            // stretch it.
            m_fadeStartDelay = Time.realtimeSinceStartup + 1.5f;
        }

        public void ShowHalo()
        {
            m_fadeInHalo = true;
            m_speed = 10f;
        }

        public void Update()
        {
            if (Time.realtimeSinceStartup < m_fadeStartDelay)
                return;

            if (m_fadeInHalo)
            {
                // Each frame closes speed times deltaTime of the gap. At speed 10 and 60 fps, 0
                // becomes about 0.167 and then 0.306, nearing 1 without reaching it. Lerp clamps
                // the factor at 1, so a large step lands exactly on the target.
                m_fadeStart = Mathf.Lerp(m_fadeStart, 1.0f, m_speed * Time.deltaTime);
                UpdateAlpha(m_fadeStart);
            }
            else
            {
                m_fadeStart = Mathf.Lerp(m_fadeStart, 0.0f, m_speed * Time.deltaTime);
                UpdateAlpha(m_fadeStart);
            }
        }

        void UpdateAlpha(float _alpha)
        {
            // Renderers are looked up on every call, so renderers added later are included;
            // Renderer.materials returns this renderer's own material instances.
            var rendererList = m_earthGlobe.GetComponentsInChildren<Renderer>();
            foreach (var r in rendererList)
            {
                foreach (var mat in r.materials)
                {
                    // Only materials using exactly this shader and having a _Glow property are
                    // changed.
                    if (mat.shader.name != "FX/Halo Directional")
                        continue;

                    var hasProperty = mat.HasProperty("_Glow");
                    if (!hasProperty)
                        continue;

                    if (m_fadeInHalo)
                    {
                        mat.SetFloat("_Glow", _alpha);
                    }
                    else
                    {
                        mat.SetFloat("_Glow", _alpha);
                    }
                }
            }
        }
    }
}
