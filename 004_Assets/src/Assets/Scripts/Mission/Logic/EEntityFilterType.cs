/*
 * Count trails the real members, so it equals the number of filter types, here 1.
 */
namespace Assets.Scripts.Mission.Logic
{
    public enum EEntityFilterType
    {
        Invalid = -1,
        UpdateableEntities,
        Count
    }
}
