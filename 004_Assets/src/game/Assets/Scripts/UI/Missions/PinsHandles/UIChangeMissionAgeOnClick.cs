namespace Assets.Scripts.UI.Missions.PinsHandles
{
    using Database;
    using Entry;
    using Model;

    public class UIChangeMissionAgeOnClick : UIChangePageOnClickBase
    {
        public override void MoveToNextPage()
        {

        }

        public override void MoveToPreviousPage()
        {

        }
    }
}
