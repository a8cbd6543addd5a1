/*
 * Widget that draws a texture using its own material, and runs in edit mode as well as play mode.
 * On first read, material creates a private instance copied from the referenced material, or built
 * from the shader when no material is set. The widget keeps that instance from then on, so its
 * values never change the shared asset. The texture, shader and UV rectangle are serialized but
 * hidden from the inspector, and the UV rectangle defaults to the full 0..1 area.
 */
using UnityEngine;

[ExecuteInEditMode][AddComponentMenu("NGUI/UI/NGUI UICustomTexture")]
public class UICustomTexture : UIWidget
{
    [HideInInspector][SerializeField] private Texture m_texture;
    [SerializeField] [HideInInspector] private Shader mShader;
    [HideInInspector][SerializeField] private Material m_materialRef;
    /// <summary>
    /// This field is private and not serialized, so the instance is rebuilt lazily after a scene or
    /// script reload instead of being saved.
    /// </summary>
    [HideInInspector] private Material m_dynamicMaterial;
    [HideInInspector][SerializeField] private Rect mRect = new Rect(0f, 0f, 1f, 1f);
    private int mPMA = -1;

    public override Texture mainTexture
    {
        set
        {

        }
    }

    /// <summary>
    /// The widget's own instance of its material (of its shader when it has none), whose values it alone takes.
    /// </summary>
    public override Material material
    {
        get
        {
            // Unity's null check also counts a destroyed material as null, so a new instance is
            // created in that case too.
            if (m_dynamicMaterial == null)
            {
                // Copying m_materialRef gives the widget its own material, so changes stay local.
                // The shader is used only when no material reference is set.
                m_dynamicMaterial = m_materialRef != null ? new Material(m_materialRef) : new Material(mShader);
            }
            return m_dynamicMaterial;
        }
        set
        {

        }
    }

    public override Shader shader
    {
        set
        {

        }
    }

    public Rect uvRect
    {
        set
        {

        }
    }

    public override void MakePixelPerfect()
    {

    }

    public override void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
    {

    }

    protected override void OnDisable()
    {

    }
}
