/*
 * Read-only view of a character's head definition, head materials and HeadAccessoire object.
 */
using Database;
using UnityEngine;

namespace Assets.Scripts.Database
{
    public interface IReadonlyCharacterAppearance
    {
        HeadDef HeadDefinition { get; }

        HeadDef.HeadMaterials HeadMaterials { get; }
        GameObject HeadAccessoire { get; }
    }
}
