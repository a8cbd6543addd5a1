// Stand-in for NGUI's UITexture: keeps its texture, material, shader and uv rectangle; nothing is drawn.
using UnityEngine;

public class UITexture : UIWidget
{
    [HideInInspector] [SerializeField] private Rect mRect = new Rect(0f, 0f, 1f, 1f);
    [HideInInspector] [SerializeField] private Texture mTexture;
    [HideInInspector] [SerializeField] private Material mMat;
    [HideInInspector] [SerializeField] private Shader mShader;

    public override Texture mainTexture
    {
        get { return mTexture != null ? mTexture : (mMat != null ? mMat.mainTexture : null); }
        set
        {
            mTexture = value;
            MarkAsChanged();
        }
    }

    /// <summary>
    /// Setting a material only stores it here; NGUI's setter also clears the shader and marks the
    /// widget changed.
    /// </summary>
    public override Material material
    {
        get { return mMat; }
        set { mMat = value; }
    }

    public override Shader shader
    {
        get { return mShader != null ? mShader : (mMat != null ? mMat.shader : null); }
        set { mShader = value; }
    }

    public Rect uvRect
    {
        get { return mRect; }
        set { mRect = value; }
    }

    public override void MakePixelPerfect()
    {
        Texture tex = mainTexture;
        if (tex != null)
        {
            SetDimensions(Mathf.RoundToInt(tex.width * mRect.width), Mathf.RoundToInt(tex.height * mRect.height));
        }
    }
}
