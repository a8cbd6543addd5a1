/*
 * Kinds of formation. Invalid is 0, the default for an unset field.
 */
namespace Assets.Scripts.Mission.AI.Formations
{
    public enum EFormationType
    {
        Invalid,
        Circle
    }
}
