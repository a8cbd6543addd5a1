namespace Assets.Scripts.Mission.Logic
{
	/// <summary>
	/// Values follow declaration order, so Self is 4 even though it is the nearest range.
	/// </summary>
	public enum EDetectionRange
	{
        Close,
        Normal,
        Extended,
        FarAway,
        // the finer ranges the logic constants list, from the character itself outwards
        Self,
        VeryClose,
        Near,
        Medium,
        Far
	}
}
