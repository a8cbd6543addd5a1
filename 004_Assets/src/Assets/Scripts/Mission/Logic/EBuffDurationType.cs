/*
 * Invalid is -1, so Finite is 0 and the default value is Finite.
 */
namespace Assets.Scripts.Mission.Logic
{
    public enum EBuffDurationType
    {
        Invalid = -1,
        Finite,
        Infinite
    }
}
