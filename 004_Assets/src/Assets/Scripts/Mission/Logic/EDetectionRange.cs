namespace Assets.Scripts.Mission.Logic
{
	public enum EDetectionRange
	{
        Close,
        Normal,
        Extended,
        FarAway
	}
}
