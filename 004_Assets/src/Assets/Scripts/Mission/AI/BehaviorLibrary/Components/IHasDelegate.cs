namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components
{
    public interface IHasDelegate
    {
        // The delegate enum. Enums are converted to their respective indices via delegate holder.
        string DelegateEnumEntry { get; }

        // The delegate index.
        int DelegateEnumIndex { get; set; }
    }
}
