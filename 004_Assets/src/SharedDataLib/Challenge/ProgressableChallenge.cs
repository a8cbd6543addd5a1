namespace SharedDataLib.Challenge
{
    /// <summary>
    /// A challenge made by steps: done once its count reaches its target.
    /// </summary>
    public class ProgressableChallenge : Challenge
    {
        public int Current { get; set; }

        public int Target { get; set; }

        public bool Completed()
        {
            return Current >= Target;
        }
    }
}
