/*
 * Bit flags for hiding-spot kinds. A spot can combine several, for example Bench | Crowd = 10.
 */
using System;

namespace Assets.Scripts.Mission.Logic
{
    [Flags]
    public enum EHidingSpotFlags
    {
        None                = 0,
        Haystack            = 1,
        Bench               = 2,
        RooftopGarden       = 4,
        Crowd               = 8,
        StalkingZone        = 16,
        Undercover          = 32
    }
}
