// Stand-in for Unity's UnityEngine.OffMeshLinkType.
namespace UnityEngine
{
    public enum OffMeshLinkType
    {
        LinkTypeManual,
        LinkTypeDropDown,
        LinkTypeJumpAcross
    }
}
