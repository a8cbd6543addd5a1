namespace Assets.Scripts.Mission.Utilities
{
    /// <summary>
    /// An area of the mission (a restricted area the area manager keeps)
    /// </summary>
    public interface IMissionAreaBase : global::Mission.IMissionBase
    {
    }
}
