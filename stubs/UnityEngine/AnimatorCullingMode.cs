// Stand-in for Unity's UnityEngine.AnimatorCullingMode.
namespace UnityEngine
{
    public enum AnimatorCullingMode
    {
        AlwaysAnimate,
        CullUpdateTransforms,
        CullCompletely,
        BasedOnRenderers = 1
    }
}
