/*
 * Adds a PlayAudioTrigger to every object marked with BonfireFindClass, with no further setup.
 */
using Assets.Scripts.Audio;

public class BonFireInstantiateManager : FindAndInstantiateManager<BonfireFindClass, PlayAudioTrigger>
{
    protected override void SetupInstance(PlayAudioTrigger _instance)
    {
    }
}
