/*
 * Three outcomes. Unknown is 0, so a fresh value reads as Unknown.
 */
namespace Assets.Scripts.Mission.Logic.Combat
{
    public enum IAResult
    {
        Unknown,
        Success,
        Failed
    }
}
