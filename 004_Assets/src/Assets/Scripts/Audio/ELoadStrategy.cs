/*
 * How sounds are loaded: all of them, only the next one, or none, numbered 0 to 2.
 */
namespace Assets.Scripts.Audio
{
    public enum ELoadStrategy
    {
        LoadAll = 0,
        LoadNext,
        LoadNone
    }
}
