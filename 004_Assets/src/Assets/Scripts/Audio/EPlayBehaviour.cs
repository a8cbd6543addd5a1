/*
 * How the next sound is picked: single, random, or random without an immediate repeat.
 */
namespace Assets.Scripts.Audio
{
    public enum EPlayBehaviour
    {
        Single = 0,
        Random,
        RandomNotSameTwiceInRow
    }
}
