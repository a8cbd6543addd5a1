/*
 * A static-object entity carrying a typed definition and stats. SetDefinition runs the base
 * handling first, then keeps the definition cast to StaticObjectDefinition.
 */
using Assets.Scripts.Mission.Logic.Components;
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Entities
{
    public class StaticObject : Object, IDefinitionCarrier, IStaticObjectDefinitionCarrier, IEntityStatsCarrier, IStaticObjectStatsCarrier
    {
        public StaticObjectDefinition StaticObjectDefinition { private set; get; }

        public StaticObjectStats StaticObjectStats { private set; get; }

        public override void SetDefinition(Definition _definition)
        {
            base.SetDefinition(_definition);
            // The cast yields null for any other definition type, while the base still receives
            // it.
            StaticObjectDefinition = _definition as StaticObjectDefinition;
        }

    }
    
}
