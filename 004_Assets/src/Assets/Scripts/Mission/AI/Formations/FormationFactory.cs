/*
 * Declares an empty FormationFactory class in the formations namespace.
 */
namespace Assets.Scripts.Mission.AI.Formations
{
    public class FormationFactory
    {
    }
}
