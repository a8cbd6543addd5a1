/*
 * Page-change click handler, derived from UIChangePageOnClickBase, that overrides both the
 * next-page and previous-page moves.
 */
namespace Assets.Scripts.UI.Missions.PinsHandles
{
    using Database;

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
