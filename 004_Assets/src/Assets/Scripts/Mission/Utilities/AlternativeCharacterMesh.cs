/*
 * Switches a character between its original body and a disguise body dressed in harmonic equipment
 * pieces. Start prepares materials: it zeroes the noise curves on the disguise body's materials
 * and replaces the materials of harmonic-tagged equipment on the original body with named copies
 * that SetupNoiseGlow fills. Update drives rebuilds: while PlayTransition is set, OnChangeMesh
 * runs every frame, with one more run once it clears. A running change advances m_state toward 1,
 * hides the disguise body when it gets there and rebuilds once. OnChangeMesh reloads whichever of
 * the cloak, coif and clothes pieces the change checks report, taking them from the avatar
 * configuration.
 */
using System.Collections.Generic;
using Database;
using UnityEngine;
using Assets.Scripts.UI.Ingame.Helpers;

namespace Assets.Scripts.Mission.Utilities
{
    public partial class AlternativeCharacterMesh : MonoBehaviour
    {
        /// <summary>
        /// While true, each frame rebuilds through OnChangeMesh and leaves m_state at 1; the first
        /// frame after it turns false sees that 1, rebuilds once more and resets m_state to 0.
        /// </summary>
        public bool PlayTransition = false;

        private bool m_useAlternativeMesh;
        /// <summary>
        /// When left at GameID.INVALID, no configuration is looked up, and the change checks
        /// receive null.
        /// </summary>
        private GameID m_humanoidGameID;

        /// <summary>
        /// Optional; when present, its bounds are recalculated each time the disguise body is
        /// toggled.
        /// </summary>
        private LODGroup m_lodGroup;
        private List<GameObject> m_OriginalBodies;
        private GameObject m_DisguiseBody;

        private List<SkinnedMeshRenderer> m_OriginalBodyRenderers;
        private SkinnedMeshRenderer m_DisguiseBodyRenderer;

        /// <summary>
        /// Progress of a change from 0 to 1; the disguise body stays active only while this is
        /// below 1.
        /// </summary>
        private float m_state = 0f;
        private bool m_changing = false;
        /// <summary>
        /// Makes the end-of-change rebuild happen only once.
        /// </summary>
        private bool m_changed = false;

        public GameID HumanoidGameID
        {
            set
            {
                m_humanoidGameID = value;
            }
        }

        public bool UseAlternativeMesh
        {
            set
            {
                m_useAlternativeMesh = value;
            }
        }

        private void Start()
        {
            Material harmonicMaterial;
            // Runs only when at least one original renderer exists, because index 0 is used below.
            if (m_OriginalBodyRenderers.Count > 0)
            {
                Material[] materials = new Material[m_DisguiseBodyRenderer.materials.Length];
                for (int i = 0; i < m_DisguiseBodyRenderer.materials.Length; ++i)
                {
                    // The control points are zeroed on every disguise-body material, and its
                    // shadow intensity is set to 0.5.
                    m_DisguiseBodyRenderer.materials[i].SetVector("_NoiseCurveControlPoint1", Vector4.zero);
                    m_DisguiseBodyRenderer.materials[i].SetVector("_NoiseCurveControlPoint2", Vector4.zero);
                    m_DisguiseBodyRenderer.materials[i].SetVector("_NoiseCurveControlPoint3", Vector4.zero);
                    m_DisguiseBodyRenderer.materials[i].SetVector("_NoiseCurveControlPoint4", Vector4.zero);

                    m_DisguiseBodyRenderer.materials[i].SetFloat("_ShadowIntensity", 0.5f);

                    materials[i] = m_DisguiseBodyRenderer.materials[i];
                }

                foreach (SkinnedMeshRenderer renderer in m_OriginalBodyRenderers)
                {
                    // Each renderer's array is taken fresh, its harmonic slots are replaced by
                    // copies, and the array is assigned back below; an untagged renderer gets its
                    // array back unchanged.
                    materials = renderer.materials;
                    if (renderer.gameObject.tag.Equals(AnimalFrontend.EQUIPMENT_HARMONIC_CAPE))
                    {
                        for (int i = 0; i < renderer.materials.Length; ++i)
                        {
                            renderer.materials[i].SetVector("_NoiseCurveControlPoint1", Vector4.zero);
                            renderer.materials[i].SetVector("_NoiseCurveControlPoint2", Vector4.zero);
                            renderer.materials[i].SetVector("_NoiseCurveControlPoint3", Vector4.zero);
                            renderer.materials[i].SetVector("_NoiseCurveControlPoint4", Vector4.zero);

                            // The copy is taken after the zeroing, and SetupNoiseGlow then
                            // overwrites its control points with the cape glow data.
                            harmonicMaterial = new Material(renderer.materials[i]);

                            harmonicMaterial.name = "Harmonic_FlygsData_Cape_injection";

                            SetupNoiseGlow(harmonicMaterial, DisguiseData.NOISE_GLOW_CAPE);
                            materials[i] = harmonicMaterial;
                        }
                    }
                    else if (renderer.gameObject.tag.Equals(AnimalFrontend.EQUIPMENT_HARMONIC_HAT))
                    {
                        for (int i = 0; i < renderer.materials.Length; ++i)
                        {
                            renderer.materials[i].SetVector("_NoiseCurveControlPoint1", Vector4.zero);
                            renderer.materials[i].SetVector("_NoiseCurveControlPoint2", Vector4.zero);
                            renderer.materials[i].SetVector("_NoiseCurveControlPoint3", Vector4.zero);
                            renderer.materials[i].SetVector("_NoiseCurveControlPoint4", Vector4.zero);

                            harmonicMaterial = new Material(renderer.materials[i]);

                            harmonicMaterial.name = "Harmonic_FlygsData_Circlet_injection";

                            SetupNoiseGlow(harmonicMaterial, DisguiseData.NOISE_GLOW_HAT);
                            materials[i] = harmonicMaterial;
                        }
                    }
                    else if (renderer.gameObject.tag.Equals(AnimalFrontend.EQUIPMENT_HARMONIC_GARMENT))
                    {
                        for (int i = 0; i < renderer.materials.Length; ++i)
                        {
                            renderer.materials[i].SetVector("_NoiseCurveControlPoint1", Vector4.zero);
                            renderer.materials[i].SetVector("_NoiseCurveControlPoint2", Vector4.zero);
                            renderer.materials[i].SetVector("_NoiseCurveControlPoint3", Vector4.zero);
                            renderer.materials[i].SetVector("_NoiseCurveControlPoint4", Vector4.zero);

                            harmonicMaterial = new Material(renderer.materials[i]);

                            harmonicMaterial.name = "Harmonic_FlygsData_Clothes_injection";

                            SetupNoiseGlow(harmonicMaterial, DisguiseData.NOISE_GLOW_CLOTHES);
                            materials[i] = harmonicMaterial;
                        }
                    }

                    renderer.materials = materials;
                    // Every original piece, the disguise body and each piece rebuilt in
                    // OnChangeMesh get this same blend-shape weight.
                    renderer.SetBlendShapeWeight(25, 100);
                }

                // Only the first original renderer receives these three further weights.
                m_OriginalBodyRenderers[0].SetBlendShapeWeight(3, 0);
                m_OriginalBodyRenderers[0].SetBlendShapeWeight(9, 100);
                m_OriginalBodyRenderers[0].SetBlendShapeWeight(15, 100);

                m_DisguiseBodyRenderer.SetBlendShapeWeight(25, 100);
            }
        }

        /// <summary>
        /// All four control points get the same vector, built from _data as (x, x, z, w). Example:
        /// (0.2, 0.7, 0.3, 1) gives (0.2, 0.2, 0.3, 1) at each point; the shadow intensity becomes
        /// 0.5, and the noise texture comes from HarmonicColorListFromData.noiseMap.
        /// </summary>
        private void SetupNoiseGlow(Material _mat, Vector4 _data)
        {
            _mat.SetVector("_NoiseCurveControlPoint1", new Vector4(_data.x, _data.x, _data.z, _data.w));
            _mat.SetVector("_NoiseCurveControlPoint2", new Vector4(_data.x, _data.x, _data.z, _data.w));
            _mat.SetVector("_NoiseCurveControlPoint3", new Vector4(_data.x, _data.x, _data.z, _data.w));
            _mat.SetVector("_NoiseCurveControlPoint4", new Vector4(_data.x, _data.x, _data.z, _data.w));
            _mat.SetFloat("_ShadowIntensity", 0.5f);
            _mat.SetTexture("_NoiseTex", HarmonicColorListFromData.noiseMap);
        }

        public void Update()
        {
            // Both transition branches return early, so the change ramp below does not advance on
            // those frames.
            if (PlayTransition)
            {
                OnChangeMesh();
                m_state = 1f;
                return;
            }
            else if (m_state == 1f)
            {
                OnChangeMesh();
                m_state = 0f;
                return;
            }

            if (m_changing)
            {
                // m_state rises by CHANGE_SPEED per second, so at a speed of 2 the ramp takes half
                // a second; ToggleObjects hides the disguise body on the frame it reaches 1.
                m_state += Time.deltaTime * DisguiseData.CHANGE_SPEED;
                ToggleObjects();

                if (m_state >= 1f)
                {
                    m_changing = false;
                    // The rebuild resets m_state to 0, but with m_changing cleared ToggleObjects
                    // is not called again, so the disguise body stays hidden.
                    if (!m_changed)
                    {
                        m_changed = true;
                        OnChangeMesh();
                    }
                }
            }
        }

        private void OnChangeMesh()
        {
            // Resetting m_state here means every rebuild also restarts any change progress.
            m_state = 0f;

            HumanoidCustomisationConfigElement characterConfig = null;

            if (m_humanoidGameID != GameID.INVALID)
            {
                // The cast gives null when the configuration is not a
                // HumanoidCustomisationConfigElement.
                characterConfig = ConfigurationLocator.Instance.GetAvatarConfiguration(m_humanoidGameID) as HumanoidCustomisationConfigElement;
            }

            if (_CloakChanged(characterConfig))
            {
                SkinnedMeshRenderer renderer;
                int rendererCount = m_DisguiseBodyRenderer.transform.childCount;
                // Children are walked from the last index down because DestroyImmediate removes a
                // child at once, which would shift the indices of the children after it.
                for (int i = rendererCount-1 ; i >=  0; --i)
                {
                    // Children without a SkinnedMeshRenderer are skipped, and only the cape-tagged
                    // ones are destroyed before the new cloak is built.
                    renderer = m_DisguiseBodyRenderer.transform.GetChild(i).GetComponent<SkinnedMeshRenderer>();

                    if (renderer == null)
                    {
                        continue;
                    }

                    if (renderer.gameObject.tag.Equals(AnimalFrontend.EQUIPMENT_HARMONIC_CAPE))
                    {
                        DestroyImmediate(renderer.gameObject);
                    }
                }

                // The new cloak is built onto the disguise object, gets the arm and leg hacks in
                // HARMONIC_COLOR_1 and loses its main texture. It ends with a single glow material
                // copied from its first slot, so any further material slots are dropped.
                renderer = new AvatarMeshBuilder(
                                    null, 
                                    m_DisguiseBodyRenderer.transform.gameObject, 
                                    new List<string> { characterConfig.Cloak.CloakPiece })
                            .LoadCloak();
                
                SkinnedMeshRenderer[] renderers = { renderer };
                AvatarEditor.EquipArmHack(characterConfig.Cloak.CloakPiece, renderers, DisguiseData.HARMONIC_COLOR_1);
                AvatarEditor.EquipLegHack(characterConfig.Cloak.CloakPiece, renderers, DisguiseData.HARMONIC_COLOR_1);

                renderer.SetBlendShapeWeight(25, 100);
                renderer.material.mainTexture = null;

                Material harmonicMaterial = new Material(renderer.materials[0]);
                harmonicMaterial.name = "Harmonic_FlygsData_Cape_injection";

                SetupNoiseGlow(harmonicMaterial, DisguiseData.NOISE_GLOW_CAPE);
                renderer.materials = new Material[] { harmonicMaterial };


            }

            if (_CoifChanged(characterConfig))
            {
                SkinnedMeshRenderer renderer;
                int rendererCount = m_DisguiseBodyRenderer.transform.childCount;
                for (int i = rendererCount - 1; i >= 0; --i)
                {
                    renderer = m_DisguiseBodyRenderer.transform.GetChild(i).GetComponent<SkinnedMeshRenderer>();

                    if (renderer == null)
                    {
                        continue;
                    }

                    if (renderer.gameObject.tag.Equals(AnimalFrontend.EQUIPMENT_HARMONIC_HAT))
                    {
                        DestroyImmediate(renderer.gameObject);
                    }
                }

                renderer = new AvatarMeshBuilder(
                                    null, 
                                    m_DisguiseBodyRenderer.transform.gameObject, 
                                    new List<string> { characterConfig.Coif.CoifPiece })
                            .LoadCoif();

                SkinnedMeshRenderer[] renderers = { renderer };
                AvatarEditor.EquipArmHack(characterConfig.Coif.CoifPiece, renderers, DisguiseData.HARMONIC_COLOR_1);

                // Unlike the cloak and the clothes, the coif is parented to the disguise body
                // explicitly.
                renderer.transform.parent = m_DisguiseBodyRenderer.transform;
                renderer.SetBlendShapeWeight(25, 100);
                renderer.material.mainTexture = null;

                Material harmonicMaterial = new Material(renderer.materials[0]);
                harmonicMaterial.name = "Harmonic_FlygsData_Circlet_injection";

                SetupNoiseGlow(harmonicMaterial, DisguiseData.NOISE_GLOW_HAT);
                renderer.materials = new Material[] { harmonicMaterial };

                // For the mesh named "Aholet", for "Bowyer" with "0b" in the object name and for
                // "Gikka" with "0i", the coif is bound to the disguise body's bones. Its bind
                // poses are saved first and written back to its shared mesh afterwards.
                if (characterConfig.CharacterMesh.ToString().Equals("Aholet") 
                    || (characterConfig.CharacterMesh.ToString().Equals("Bowyer") && renderer.gameObject.name.Contains("0b")) 
                    || (characterConfig.CharacterMesh.ToString().Equals("Gikka") && renderer.gameObject.name.Contains("0i")))
                {
                    Matrix4x4[] bindPoses = renderer.sharedMesh.bindposes;
                    renderer.bones = m_DisguiseBodyRenderer.bones;
                    renderer.sharedMesh.bindposes = bindPoses;
                }
            }

            if (_ClothesChanged(characterConfig))
            {
                SkinnedMeshRenderer renderer;
                int rendererCount = m_DisguiseBodyRenderer.transform.childCount;
                for (int i = rendererCount - 1; i >= 0; --i)
                {
                    renderer = m_DisguiseBodyRenderer.transform.GetChild(i).GetComponent<SkinnedMeshRenderer>();

                    if (renderer == null)
                    {
                        continue;
                    }

                    if (renderer.gameObject.tag.Equals(AnimalFrontend.EQUIPMENT_HARMONIC_GARMENT))
                    {
                        DestroyImmediate(renderer.gameObject);
                    }
                }

                renderer = new AvatarMeshBuilder(
                                    null, 
                                    m_DisguiseBodyRenderer.transform.gameObject, 
                                    new List<string> { characterConfig.Clothes.Clothes })
                            .LoadClothes();

                SkinnedMeshRenderer[] renderers = { renderer };
                // The clothes get only the leg hack, the coif only the arm hack, and the cloak
                // both.
                AvatarEditor.EquipLegHack(characterConfig.Clothes.Clothes, renderers, DisguiseData.HARMONIC_COLOR_1);

                renderer.SetBlendShapeWeight(25, 100);
                renderer.material.mainTexture = null;

                Material harmonicMaterial = new Material(renderer.materials[0]);
                harmonicMaterial.name = "Harmonic_FlygsData_Clothes_injection";

                SetupNoiseGlow(harmonicMaterial, DisguiseData.NOISE_GLOW_CLOTHES);
                renderer.materials = new Material[] { harmonicMaterial };
            }
        }

        private void ToggleObjects()
        {
            // Active while m_state is below 1, so the disguise body disappears when a change
            // completes.
            m_DisguiseBody.SetActive(m_state < 1f);

            if (m_lodGroup != null)
            {
                // The set of visible renderers changed, so the LOD group's bounds are recomputed
                // to match.
                m_lodGroup.RecalculateBounds();
            }
        }
    }
}
