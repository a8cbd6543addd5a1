/*
 * A sprite control definition that also carries an objective type.
 */
using AcierProtocol;

namespace Assets.Scripts.UI.Ingame
{
    public class ObjectiveInfoDefinition : SpriteControlDefinition
    {
        public EObjectiveType ObjectiveType { get; set; }
    }
}
