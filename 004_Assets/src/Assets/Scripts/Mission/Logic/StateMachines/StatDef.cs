namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The definition of a stat the game tracks (received damage...).
    /// </summary>
    public class StatDef
    {
        public StatDef(string _name)
        {
            Name = _name;
        }

        public string Name { get; private set; }
    }
}
