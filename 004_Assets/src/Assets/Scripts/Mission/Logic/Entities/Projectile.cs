/*
 * A projectile entity exposing its definition, stats, state machines and flight as properties only
 * the class can set. SetDefinition runs the base handling first, then stores a typed view of the
 * definition. StateMachines returns the projectile's own state machines as the general type.
 */
using Assets.Scripts.Mission.Logic.Components;
using AcierProtocol;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.Entities
{
    public class Projectile : Object, IDefinitionCarrier, IProjectileStateMachinesCarrier, IEntityStatsCarrier, IGameObjectProxyCarrier, IHighlightCarrier, IProjectileFlightCarrier, IProjectileStatsCarrier, ISpacialEntityCarrier, IStateMachinesCarrier, IUnityComponentCacheCarrier
    {
        public ProjectileDefinition ProjectileDefinition { private set; get; }

        public ProjectileStats ProjectileStats { private set; get; }

        public ProjectileStateMachines ProjectileStateMachines { private set; get; }

        public ProjectileFlight ProjectileFlight { private set; get; }

        public override void SetDefinition(Definition _definition)
        {
            base.SetDefinition(_definition);
            // The "as" cast gives null when the definition is not a ProjectileDefinition, even
            // though the base has already stored it.
            ProjectileDefinition = _definition as ProjectileDefinition;
        }

        public Components.StateMachines StateMachines
        {
            get { return ProjectileStateMachines; }
        }
    }
}
