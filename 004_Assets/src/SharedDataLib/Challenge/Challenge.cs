namespace SharedDataLib.Challenge
{
    /// <summary>
    /// A challenge of a mission: its id and the text that describes it.
    /// </summary>
    public class Challenge
    {
        public int ChallengeID { get; set; }

        public string ChallengeDescription { get; set; }
    }
}
