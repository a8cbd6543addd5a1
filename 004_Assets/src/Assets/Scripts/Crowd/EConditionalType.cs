/*
 * Crowd conditions without parameters; HasDestination, numbered 0, is the only one.
 */
namespace Assets.Scripts.Crowd
{
    public enum EConditionalType
    {
        Crowd_HasDestination = 0
    }
}
