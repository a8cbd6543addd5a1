/*
 * Numbers the object subcategories for protobuf-net, from 1 to 4. An unset value is 0 and names no
 * subcategory.
 */
using ProtoBuf;

namespace AcierProtocol
{
    [ProtoContract()]
    public enum EObjectSubCategory
    {

        [ProtoEnum(Name = "Chest", Value = 1)]
        Chest = 1,

        [ProtoEnum(Name = "PigeonCoup", Value = 2)]
        PigeonCoup = 2,

        [ProtoEnum(Name = "LooseTreasure", Value = 3)]
        LooseTreasure = 3,

        [ProtoEnum(Name = "Elevated", Value = 4)]
        Elevated = 4,
    }
}
