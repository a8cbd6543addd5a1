/*
 * Writable character appearance: adds setters for the head definition, the head materials and the
 * HeadAccessoire object to the read-only view.
 */
using Database;
using UnityEngine;

namespace Assets.Scripts.Database
{
    public interface ICharacterAppearance : IReadonlyCharacterAppearance
    {
        HeadDef HeadDefinition { get; set; }

        HeadDef.HeadMaterials HeadMaterials { get; set; }
        GameObject HeadAccessoire { get; set; }
    }
}
