/*
 * Crowd actions without parameters, numbered 0 to 8, from stopping and moving to stations and
 * hotspot reactions.
 */
namespace Assets.Scripts.Crowd
{
    public enum EActionType
    {
        Crowd_Stop = 0,
        Crowd_Move,
        Crowd_Disable,
        Crowd_Flow,
        Crowd_SetRandomDestination,
        Crowd_SetDestinationToNextNodePath,
        Crowd_SetRandomStation,
        Crowd_StopAtStation,
        Crowd_PlayHotspotReaction
    }
}
