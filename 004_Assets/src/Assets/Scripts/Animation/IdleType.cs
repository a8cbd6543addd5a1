/*
 * Idle animation kinds; Invalid is -1, and 17 to 19 are left unassigned between CheerJoy 16 and
 * RandomTrait 20.
 */
namespace Assets.Scripts.Animation
{
    public enum IdleType
    {
        Invalid = -1,
       
        HighProfile = 0,
        LowProfile = 1,
        Neutral = 2,
        CountingMale = 3,
        SittingOnGroundMale = 4,
        StandAndWaitMale = 5,
        StandAndTalkMale = 6,
        StandAndArgumentMale = 7,
        StandActArrogantMale = 8,
        SittingOnGroundTalkingMale = 9,
        AdvertisingGoodsMale = 10,
        Courtesan = 11,      
        DoctorWait = 12,        
        Searching = 13,
        CapturedNpcMale = 14,
        Shocked = 15,
        CheerJoy = 16,
        RandomTrait = 20,
        Crouch = 21,

        //use them on females only with shifted +100
        StandAndWaitFemale = 105,
        /// <summary>
        /// For example, StandAndTalkMale 6 plus 100 gives StandAndTalkFemale 106.
        /// </summary>
        StandAndTalkFemale = 106,
        StandAndListenFemale = 107,

        /// <summary>
        /// Count comes after StandAndListenFemale 107, so it equals 108 rather than the number of
        /// entries.
        /// </summary>
        Count 
    }
}
