/*
 * Read-only view of a humanoid definition. It gives Unity resources for the body, its portrait,
 * item image and shop image, each image with its mask. It also gives optional head and colour
 * table ids, flags for random colour, bench sitting and random head material, weapon flags as a
 * uint, the character type, atlas page, era and body atlas material names. Only getters are
 * declared.
 */
using System.Collections.Generic;
using AcierProtocol;

namespace Database {
    public interface IReadonlyHumanoidDef {
        UnityResource Body { get; }
        UnityResource BodyPortrait { get; }
        UnityResource BodyPortraitMask { get; }
        UnityResource BodyItemImage { get; }
        UnityResource BodyItemImageMask { get; }
        UnityResource BodyItemShopImage { get; }
        UnityResource BodyItemShopImageMask { get; }
        
        GameID? Head { get; }
        GameID? ColorTable { get; }

        bool RandomColor { get; }
        bool MaySitOnBench { get; }
        bool RandomHeadMaterial { get; }
        
        uint WeaponFlags { get; }

        HumanoidDef.ECharType CharType { get; }
        HumanoidDef.EAtlasPage AtlasPage { get; }
        
        EEra Age { get; }

        List<string> BodyAtlasMaterials { get; }
    }
}
