/*
 * Keeps the avatar definitions of a mission, indexed by GameID and by name, together with a list
 * of their avatar types, and fits the player's definition to the player's equipment.
 * PrepareMission() builds the player and hireling definitions from two inline XML variation
 * documents. PrepareMission(player, hireling) then puts the player definition through
 * InitializePass1, the equipment values and InitializePass2, while SetPlayer repeats only the
 * equipment step. The first equipped weapon, looked for as primary, then melee, then throwable,
 * supplies the outfit modification and the weapon id, and head gear supplies the head id. A
 * Player-type AvatarDefinition does not keep skill rules itself: it passes them through the
 * player's definition to the definition registered under the skill's GameID.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Generic;

using UnityEngine;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;
using SolraDor.Utils;
using Database;
using AcierProtocol;
using Assets.Scripts.Mission.Logic.Entities;
using static Assets.Scripts.Mission.Logic.Entities.EntityTypes;
using Assets.Scripts.Mission.Logic.Stats;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.Mission.Logic.RuleSystem;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Logic;
using Attachment = Assets.Scripts.Mission.Logic.Items.Attachment;

namespace Assets.Scripts.Mission.Definitions
{
    public partial class AvatarData : Singleton<AvatarData>, IDataManager<AvatarData.AvatarType, AvatarData.IAvatarDefinition>
    {
        /// <summary>
        /// Fixed key under which a color variation is handled as a pseudo skill; because it is a
        /// const, code compiled against it holds its own copy of the text.
        /// </summary>
        public const string ColorVariationPseudoSkillGuid = "_ColorVariation";
        /// <summary>
        /// Variation document for the player: a root with one RuntimeAsset of type
        /// AvatarDefinition, EntityType PlayerCharacter and an empty StatValueCollection (ItemCount
        /// 0). Each ItemCount attribute here equals the number of child elements that follow it, so
        /// keep the two equal when editing the text.
        /// </summary>
        private const string MainPlayer = "<root AssetBundleAvailable=\"False\">\n" +
			"  <Variations ItemCount=\"1\">\n" +
			"    <RuntimeAsset Type=\"Assets.Scripts.Mission.Definitions.AvatarData+AvatarDefinition, Assembly-CSharp, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null\" " +
			"GameID=\"7AF4277F-6863-92B0-9298-30F1DED155CA\" Name=\"7AF4277F-6863-92B0-9298-30F1DED155CA\" Status=\"Production\" HumanoidGameID=\"2183e8fb-3d3e-4f20-bd68-1ed2657dba9c\" ColorSet=\"\" EntityType=\"PlayerCharacter\" WeaponGameID=\"7d63cb2a-eecd-4e8c-bf8d-cdfe658d3faf\" HeadGameID=\"77d5f907-1c42-41bd-a94e-283d1a274fff\">\n" +      
			"      <StatValueCollection ItemCount=\"0\">\n" +
			"      </StatValueCollection>\n" +
			"    </RuntimeAsset>    \n" +
			"  </Variations>\n" +
			"</root>";


        /// <summary>
        /// Variation document for the hireling, in the same layout but with EntityType
        /// HirelingCharacter and nine stat elements. The first two, Character_Rules and
        /// Character_Skills, are empty collections. The rest are base health 90, strength 25,
        /// precision 25, weapon damage 23, armour rating 13, incognito 20 and level 1.
        /// </summary>
        private const string MainHireling = "<root AssetBundleAvailable=\"False\">\n" +
			"  <Variations ItemCount=\"1\">\n" +
			"    <RuntimeAsset Type=\"Assets.Scripts.Mission.Definitions.AvatarData+AvatarDefinition, Assembly-CSharp, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null\" " +
			"GameID=\"7BC3176F-6562-31A0-9498-30F1EE2032DC\" Name=\"7BC3176F-6562-31A0-9498-30F1EE2032DC\" Status=\"Production\" HumanoidGameID=\"cebf5513-4796-46df-8de8-728e5280a916\" ColorSet=\"\" EntityType=\"HirelingCharacter\" WeaponGameID=\"7d63cb2a-eecd-4e8c-bf8d-cdfe658d3faf\" HeadGameID=\"77d5f907-1c42-41bd-a94e-283d1a274fff\">\n" +      
			"      <StatValueCollection ItemCount=\"9\">\n" +
			"        <Element StatType=\"Character_Rules\" Type=\"StatCollectionValue`1\">\n" +
			"          <CollectionValues ItemCount=\"0\" />\n" +
			"        </Element>\n" +
			"\t\t<Element StatType=\"Character_Skills\" Type=\"StatCollectionValue`1\">\n" +
			"          <CollectionValues ItemCount=\"0\" />\n" +
			"        </Element>\n" +
			"        <Element StatType=\"Character_Conflict_BaseHealth\" Type=\"StatValue`1\">\n" +
			"            <Value value=\"90\" />\n" +
			"        </Element>\n" +
			"\t\t<Element StatType=\"Character_Conflict_BaseStrength\" Type=\"StatValue`1\">\n" +
			"            <Value value=\"25\" />\n" +
			"        </Element>\n" +
			"\t\t<Element StatType=\"Character_Conflict_BasePrecision\" Type=\"StatValue`1\">\n" +
			"            <Value value=\"25\" />\n" +
			"        </Element>\n" +
			"\t\t<Element StatType=\"Character_Conflict_BaseWeaponDamage\" Type=\"StatValue`1\">\n" +
			"            <Value value=\"23\" />\n" +
			"        </Element>\n" +
			"\t\t<Element StatType=\"Character_Conflict_BaseArmourRating\" Type=\"StatValue`1\">\n" +
			"            <Value value=\"13\" />\n" +
			"        </Element>\n" +
			"\t\t<Element StatType=\"Player_BaseIncognito\" Type=\"StatValue`1\">\n" +
			"            <Value value=\"20\" />\n" +
			"        </Element>\n" +
			"\t\t<Element StatType=\"Player_Level\" Type=\"StatValue`1\">\n" +
			"            <Value value=\"1\" />\n" +
			"        </Element>\n" +
			"      </StatValueCollection>\n" +
			"    </RuntimeAsset>    \n" +
			"  </Variations>\n" +
			"</root>";




        /// <summary>
        /// Main index of registered definitions. AddDefinition checks it for an existing GameID
        /// before adding, and Clear walks its values to release each definition from
        /// ContentManager.
        /// </summary>
        private readonly SharedBaseLib.Core.BBDictionary<GameID, AvatarData.AvatarDefinition> m_DefinitionsByGameID = new SharedBaseLib.Core.BBDictionary<GameID, AvatarData.AvatarDefinition>();

        /// <summary>
        /// Second index, by Name, kept in step with the GameID index by AddDefinition; a name that
        /// cannot be added is logged, not thrown.
        /// </summary>
        private readonly SharedBaseLib.Core.BBDictionary<string, AvatarData.AvatarDefinition> m_DefinitionsByName = new SharedBaseLib.Core.BBDictionary<string, AvatarData.AvatarDefinition>();

        /// <summary>
        /// Holds the avatar type of each registered definition; AddDefinition removes the old
        /// definition's type before adding the new one's.
        /// </summary>
        private readonly BBList<AvatarData.AvatarType> m_Types = new BBList<AvatarData.AvatarType>();

        public BBList<AvatarData.AvatarType> Types
        {
            get { return m_Types; }
        }

        private readonly ReadOnlyCollection<AvatarData.AvatarType> m_TypesAccess;
        /// <summary>
        /// Subset of m_Types that holds only the types of definitions whose Type is Player.
        /// </summary>
        private readonly BBList<AvatarData.AvatarType> m_PlayerTypes = new BBList<AvatarData.AvatarType>();

        private readonly ReadOnlyCollection<AvatarData.AvatarType> m_PlayerTypesAccess;
        private readonly BBList<AvatarData.AvatarType> m_HirelingTypes = new BBList<AvatarData.AvatarType>();

        private readonly ReadOnlyCollection<AvatarData.AvatarType> m_HirelingTypesAccess;
        /// <summary>
        /// GameID under which SetPlayerInternal looks up the player's definition. If no
        /// AvatarDefinition is registered under it, SetPlayer and PrepareMission(player, hireling)
        /// change nothing on the player side.
        /// </summary>
        private GameID m_PlayerId;
        private GameID m_HirelingId;

        public AvatarData()
        {
        }

        /// <summary>
        /// Builds runtime assets from two inline variation documents, player first and hireling
        /// second, in EMode.BuildRuntimeAssets. Both follow the layout described at MainPlayer and
        /// MainHireling, with the GameIDs written in lower case.
        /// </summary>
        public void PrepareMission()
        {
            RuntimeVariationHelper.LoadVariations(EMode.BuildRuntimeAssets, "<root AssetBundleAvailable=\"False\">\n  <Variations ItemCount=\"1\">\n    <RuntimeAsset Type=\"Assets.Scripts.Mission.Definitions.AvatarData+AvatarDefinition, Assembly-CSharp, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null\" GameID=\"7af4277f-6863-92b0-9298-30f1ded155ca\" Name=\"7af4277f-6863-92b0-9298-30f1ded155ca\" Status=\"Production\" HumanoidGameID=\"2183e8fb-3d3e-4f20-bd68-1ed2657dba9c\" ColorSet=\"\" EntityType=\"PlayerCharacter\" WeaponGameID=\"7d63cb2a-eecd-4e8c-bf8d-cdfe658d3faf\" HeadGameID=\"77d5f907-1c42-41bd-a94e-283d1a274fff\">\n      <StatValueCollection ItemCount=\"0\">\n      </StatValueCollection>\n    </RuntimeAsset>    \n  </Variations>\n</root>", "<root AssetBundleAvailable=\"False\">\n  <Variations ItemCount=\"1\">\n    <RuntimeAsset Type=\"Assets.Scripts.Mission.Definitions.AvatarData+AvatarDefinition, Assembly-CSharp, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null\" GameID=\"7bc3176f-6562-31a0-9498-30f1ee2032dc\" Name=\"7bc3176f-6562-31a0-9498-30f1ee2032dc\" Status=\"Production\" HumanoidGameID=\"cebf5513-4796-46df-8de8-728e5280a916\" ColorSet=\"\" EntityType=\"HirelingCharacter\" WeaponGameID=\"7d63cb2a-eecd-4e8c-bf8d-cdfe658d3faf\" HeadGameID=\"77d5f907-1c42-41bd-a94e-283d1a274fff\">\n      <StatValueCollection ItemCount=\"9\">\n        <Element StatType=\"Character_Rules\" Type=\"StatCollectionValue`1\">\n          <CollectionValues ItemCount=\"0\" />\n        </Element>\n\t\t<Element StatType=\"Character_Skills\" Type=\"StatCollectionValue`1\">\n          <CollectionValues ItemCount=\"0\" />\n        </Element>\n        <Element StatType=\"Character_Conflict_BaseHealth\" Type=\"StatValue`1\">\n            <Value value=\"90\" />\n        </Element>\n\t\t<Element StatType=\"Character_Conflict_BaseStrength\" Type=\"StatValue`1\">\n            <Value value=\"25\" />\n        </Element>\n\t\t<Element StatType=\"Character_Conflict_BasePrecision\" Type=\"StatValue`1\">\n            <Value value=\"25\" />\n        </Element>\n\t\t<Element StatType=\"Character_Conflict_BaseWeaponDamage\" Type=\"StatValue`1\">\n            <Value value=\"23\" />\n        </Element>\n\t\t<Element StatType=\"Character_Conflict_BaseArmourRating\" Type=\"StatValue`1\">\n            <Value value=\"13\" />\n        </Element>\n\t\t<Element StatType=\"Player_BaseIncognito\" Type=\"StatValue`1\">\n            <Value value=\"20\" />\n        </Element>\n\t\t<Element StatType=\"Player_Level\" Type=\"StatValue`1\">\n            <Value value=\"1\" />\n        </Element>\n      </StatValueCollection>\n    </RuntimeAsset>    \n  </Variations>\n</root>");
        }

        /// <summary>
        /// The player goes through SetPlayerInternal with _initDefinitions true, so its definition
        /// gets InitializePass1, then the equipment values, then InitializePass2, all before the
        /// hireling is set.
        /// </summary>
        public void PrepareMission(Assassin _player, HirelingAssassin _hireling)
        {
            this.SetPlayerInternal(_player, true);
            this.SetHireling(_hireling);
        }

        /// <summary>
        /// Applies the current equipment to the player definition again without running either
        /// initialization pass, so the rules collection built in InitializePass2 is not rebuilt
        /// here.
        /// </summary>
        public void SetPlayer(Assassin _player)
        {
            this.SetPlayerInternal(_player, false);
        }

        /// <summary>
        /// Reads the outfit change that an item template carries: the first link of
        /// HumanoidVariationMods and the first link of ColorVariationMods. Both outputs start as
        /// GameID.Null and stay Null when their list is empty. With two humanoid links, only the
        /// first link's GameID comes out.
        /// </summary>
        public static void TryGetOutfitModification(AcierProtocol.ItemMasterTable.ItemTemplateTable.ItemTemplate _item, out GameID _humanoidId, out GameID _colorDefId)
        {
            _humanoidId = GameID.Null;
            _colorDefId = GameID.Null;

            // The break after the first assignment keeps only the first link and ignores any
            // others.
            foreach (Database.DBLinkBase link in _item.HumanoidVariationMods.Links)
            {
                _humanoidId = link.GameID;
                break;
            }
            foreach (Database.DBLinkBase link in _item.ColorVariationMods.Links)
            {
                _colorDefId = link.GameID;
                break;
            }
        }

        /// <summary>
        /// Same rule as the template overload, read through the item's Template.
        /// </summary>
        public static void TryGetOutfitModification(AcierProtocol.Item _item, out GameID _humanoidId, out GameID _colorDefId)
        {
            _humanoidId = GameID.Null;
            _colorDefId = GameID.Null;

            foreach (Database.DBLinkBase link in _item.Template.HumanoidVariationMods.Links)
            {
                _humanoidId = link.GameID;
                break;
            }
            foreach (Database.DBLinkBase link in _item.Template.ColorVariationMods.Links)
            {
                _colorDefId = link.GameID;
                break;
            }
        }

        /// <summary>
        /// Writes the player's id and equipment into the player's AvatarDefinition. With
        /// _initDefinitions true, it also runs InitializePass1 before these changes and
        /// InitializePass2 after them.
        /// </summary>
        private void SetPlayerInternal(Assassin _player, bool _initDefinitions)
        {
            AvatarData.AvatarDefinition avatarDefinition = AvatarData.Instance.Get<AvatarData.AvatarDefinition>(this.m_PlayerId);
            // Returns silently when the definition is missing, so no player id, weapon, head,
            // humanoid or color set is written.
            if (avatarDefinition == null)
                return;

            // Set before the first pass so that any code reading PlayerGameId during
            // initialization, such as MoveToPlayerDefinition, resolves this player.
            avatarDefinition.PlayerGameId = new GameID(_player.GameID);
            if (_initDefinitions)
                avatarDefinition.InitializePass1();

            // These stay GameID.Null unless an equipped item supplies them; the checks at the end
            // then leave HumanoidGameID and ColorSet as they were.
            GameID humanoidId = GameID.Null;
            GameID colorDefId = GameID.Null;

            // With no Equipment at all, WeaponGameID and HeadGameID keep their earlier values.
            if (_player.Equipment != null)
            {
                // If Equipment holds any type other than this exact Dictionary, the explicit cast
                // throws InvalidCastException.
                Dictionary<EquipmentSlotType, AcierProtocol.Item> equipmentAccess = (Dictionary<EquipmentSlotType, AcierProtocol.Item>)_player.Equipment;
                // Only the first weapon slot found counts, in the order primary, melee, throwable.
                // With both a primary and a melee weapon, the melee item's outfit links and id are
                // ignored.
                if (equipmentAccess.ContainsKey(EquipmentSlotType.Weapon_Primary))
                {
                    AvatarData.TryGetOutfitModification(equipmentAccess[EquipmentSlotType.Weapon_Primary], out humanoidId, out colorDefId);

                    IReadonlyStatValueCollection equipmentStatValueCollection = equipmentAccess[EquipmentSlotType.Weapon_Primary].StatValueCollection;
                    GameID weaponGameId;
                    // The result of TryGetRead is not checked, so when the item has no
                    // Attachment_ItemGameID stat, the weapon id is whatever TryGetRead leaves in
                    // the out value.
                    equipmentStatValueCollection.TryGetRead(EStatType.Attachment_ItemGameID, out weaponGameId);
                    avatarDefinition.WeaponGameID = weaponGameId;
                }
                else if (equipmentAccess.ContainsKey(EquipmentSlotType.Weapon_Melee))
                {
                    AvatarData.TryGetOutfitModification(equipmentAccess[EquipmentSlotType.Weapon_Melee], out humanoidId, out colorDefId);

                    IReadonlyStatValueCollection equipmentStatValueCollection = equipmentAccess[EquipmentSlotType.Weapon_Melee].StatValueCollection;
                    GameID weaponGameId;
                    equipmentStatValueCollection.TryGetRead(EStatType.Attachment_ItemGameID, out weaponGameId);
                    avatarDefinition.WeaponGameID = weaponGameId;
                }
                else if (equipmentAccess.ContainsKey(EquipmentSlotType.Weapon_Throwable))
                {
                    AvatarData.TryGetOutfitModification(equipmentAccess[EquipmentSlotType.Weapon_Throwable], out humanoidId, out colorDefId);

                    IReadonlyStatValueCollection equipmentStatValueCollection = equipmentAccess[EquipmentSlotType.Weapon_Throwable].StatValueCollection;
                    GameID weaponGameId;
                    equipmentStatValueCollection.TryGetRead(EStatType.Attachment_ItemGameID, out weaponGameId);
                    avatarDefinition.WeaponGameID = weaponGameId;
                }
                else
                {
                    // With no weapon, head gear supplies the outfit modification instead, and
                    // WeaponGameID is reset to a default GameID.
                    if (equipmentAccess.ContainsKey(EquipmentSlotType.HeadGear_Head) && equipmentAccess[EquipmentSlotType.HeadGear_Head] != null)
                        AvatarData.TryGetOutfitModification(equipmentAccess[EquipmentSlotType.HeadGear_Head], out humanoidId, out colorDefId);
                    avatarDefinition.WeaponGameID = new GameID();
                }

                // Independently of the weapon branch, head gear sets HeadGameID from the
                // Attachment_ItemGameID stat of its first attachment slot. With no head gear, no
                // slots or an empty first slot, HeadGameID keeps its earlier value.
                if (equipmentAccess.ContainsKey(EquipmentSlotType.HeadGear_Head) && equipmentAccess[EquipmentSlotType.HeadGear_Head] != null)
                {
                    if (equipmentAccess[EquipmentSlotType.HeadGear_Head].AttachmentSlots != null && equipmentAccess[EquipmentSlotType.HeadGear_Head].AttachmentSlots[0] != null)
                    {
                        Attachment attachment = equipmentAccess[EquipmentSlotType.HeadGear_Head].AttachmentSlots[0];
                        GameID headGameId;
                        attachment.StatValueCollection.TryGetRead(EStatType.Attachment_ItemGameID, out headGameId);
                        avatarDefinition.HeadGameID = headGameId;
                    }
                }
            }

            // An id is applied only when it is not Null and its registry knows it. The humanoid
            // must be a HumanoidDef in AvatarData, and the color definition must be in
            // PlayerHubData, whose ColorDef then becomes the ColorSet.
            if (!humanoidId.IsNull && AvatarData.Instance.Has<HumanoidDef>(humanoidId))
                avatarDefinition.HumanoidGameID = humanoidId;
            if (!colorDefId.IsNull && PlayerHubData.Instance.Has<ColorData.IColorDefinition>(colorDefId))
                avatarDefinition.ColorSet = ((ColorData.IColorDefinition)PlayerHubData.Instance.Get<ColorData.ColorVariation>(colorDefId)).ColorDef;
            // Without initialization the method ends here. With it, InitializePass2 runs last, so
            // the rules collection it builds comes after every value set above.
            if (!_initDefinitions)
                return;

            avatarDefinition.InitializePass2();
        }

        /// <summary>
        /// Registers a definition in both indexes and the type lists. If its GameID is already
        /// present, the old definition's type and both index entries are removed first, and an
        /// error is logged unless _replacing marks the replacement as intended. A failed add is
        /// logged rather than thrown, so a failure in one index does not stop the others.
        /// </summary>
        private void AddDefinition(AvatarData.AvatarDefinition _definition, bool _replacing)
        {
            AvatarData.AvatarDefinition definition;
            if (this.m_DefinitionsByGameID.TryGetRead(_definition.GameID, out definition))
            {
                if (!_replacing)
                    Debug.LogError((object)("Duplicated GameID " + _definition.GameID));
                AvatarData.AvatarDefinition avatarDefinition = definition;
                if (avatarDefinition.Type == AvatarData.AvatarType.Player)
                    this.m_PlayerTypes.ThreadSafeRemove<AvatarData.AvatarType>(avatarDefinition.Type);
                this.m_Types.ThreadSafeRemove<AvatarData.AvatarType>(avatarDefinition.Type);
                this.m_DefinitionsByGameID.ThreadSafeRemove<GameID, AvatarData.AvatarDefinition>(_definition.GameID);
                // The name entry removed is keyed by the incoming definition's Name, the same key
                // the add below uses.
                this.m_DefinitionsByName.ThreadSafeRemove<string, AvatarData.AvatarDefinition>((string)_definition.Name);
            }
            // Player-type definitions also go into m_PlayerTypes.
            if (_definition.Type == AvatarData.AvatarType.Player && !this.m_PlayerTypes.ThreadSafeTryAdd<AvatarData.AvatarType>(_definition.Type))
                Debug.LogError((object)("Error adding to player types list" + _definition.Name));
            if (!this.m_Types.ThreadSafeTryAdd<AvatarData.AvatarType>(_definition.Type))
                Debug.LogError((object)("Error adding to types list" + _definition.Name));
            if (!this.m_DefinitionsByGameID.ThreadSafeTryAdd<GameID, AvatarData.AvatarDefinition>(_definition.GameID, _definition))
                Debug.LogError((object)("Error adding to _definitionsByGameID" + _definition.Name));
            // The name index is added last; success returns and failure falls through to the log.
            if (this.m_DefinitionsByName.ThreadSafeTryAdd((string)_definition.Name, _definition))
                return;
            Debug.LogError((object)("Error adding to _definitionsByName" + _definition.Name));
        }

        /// <summary>
        /// Empties the type list and the name index, then releases each definition in the GameID
        /// index from ContentManager at low priority. The GameID index is cleared only after that,
        /// so the release loop still sees every definition.
        /// </summary>
        private void Clear()
        {
            this.m_Types.ThreadSafeClear();
            this.m_DefinitionsByName.ThreadSafeClear();
            foreach (AvatarData.AvatarDefinition avatarDefinition in (System.Collections.Generic.ICollection<AvatarData.AvatarDefinition>)this.m_DefinitionsByGameID.Values)
                ContentManager.Instance.Remove((Data.IDefinition)avatarDefinition, AssetLoadPriority.Low);
            this.m_DefinitionsByGameID.ThreadSafeClear();
        }

        [global::Database.Database("AvatarDefinition")]
        public partial class AvatarDefinition : CharacterData.CharacterDefinition, AvatarData.IAvatarDefinition, CharacterData.ICharacterDefinition, Data.IDefinition, DataWithStats.IDefinitionWithStats, EntityData.IEntityDefinition, IRulesCollectionCarrier, IReadonlyStatValueCollection
        {
            private EType m_EntityType;
            private AvatarData.AvatarType m_Type;
            private GameID m_WeaponGameID;
            private GameID m_HeadGameID;

            /// <summary>
            /// Defers to CharacterDefinition.Serialize, which handles the stats and the
            /// HumanoidGameID and ColorSet keys; Type, WeaponGameID and HeadGameID are not passed
            /// to the serializer here.
            /// </summary>
            public override void Serialize(DataSerializerBase _s)
            {
                base.Serialize(_s as DataSerializerBase);
            }

            /// <summary>
            /// The setter is private; AddDefinition and AddToComplementedRuleCollection branch on
            /// whether this is Player.
            /// </summary>
            public AvatarData.AvatarType Type
            {
                get
                {
                    return this.m_Type;
                }
                private set
                {
                    this.m_Type = value;
                }
            }

            /// <summary>
            /// Written by SetPlayerInternal from the equipped weapon's Attachment_ItemGameID stat.
            /// </summary>
            public GameID WeaponGameID
            {
                get
                {
                    return this.m_WeaponGameID;
                }
                set
                {
                    this.m_WeaponGameID = value;
                }
            }

            /// <summary>
            /// Written by SetPlayerInternal from the first attachment slot of the head gear.
            /// </summary>
            public GameID HeadGameID
            {
                get
                {
                    return this.m_HeadGameID;
                }
                set
                {
                    this.m_HeadGameID = value;
                }
            }

            /// <summary>
            /// Runs the CharacterDefinition post-construction steps: the display-name key check,
            /// the Health default, the detection offset and the warn-before-attack constant bonus.
            /// </summary>
            protected override void PostConstructor()
            {
                base.PostConstructor();
            }

            /// <summary>
            /// A Player definition does not keep skill rules on itself; they go through
            /// MoveToPlayerDefinition. Any other type stores them in its own complemented rule
            /// list.
            /// </summary>
            protected override void AddToComplementedRuleCollection(string _skillStr, SkillData.ISkillDefinition _skillDefinition, IEnumerable<float> _parameter)
            {
                if (this.Type == AvatarData.AvatarType.Player)
                {
                    this.MoveToPlayerDefinition(_skillStr, _skillDefinition, _parameter);
                }
                else
                {
                    this.AddToComplementedRuleCollectionInternal(_skillDefinition, _parameter);
                }
            }

            /// <summary>
            /// Finds the player's definition through PlayerGameId. If no AvatarDefinition is
            /// registered under the skill's GameID, it deserializes the text of the skill name plus
            /// "+ObjectModifiers" onto the player definition, with the client game definition as
            /// context. It then adds the rules to the AvatarDefinition registered under the skill's
            /// GameID, logging and stopping if that definition is missing or the player definition
            /// is not initialized.
            /// </summary>
            internal void MoveToPlayerDefinition(string _skillStr, SkillData.ISkillDefinition _skillDefinition, IEnumerable<float> _parameter)
            {
                GameID playerGuid = new GameID(this.PlayerGameId.Guid);
                AvatarData.AvatarDefinition avatarDefinition = AvatarData.Instance.Get<AvatarData.AvatarDefinition>(playerGuid);
                if (avatarDefinition == null)
                {
                    Debug.LogError((object)("AvatarDefinition@MoveToPlayerDefinition, avatarDefinition is null; playerGuid=" + playerGuid.Guid));
                }
                else
                {
                    // For a skill string "Stealth", the text deserialized below is
                    // "Stealth+ObjectModifiers".
                    string skillName = _skillStr + "+ObjectModifiers";
                    if (!AvatarData.Instance.Has<AvatarData.AvatarDefinition>(new GameID(_skillDefinition.GameID.Guid)))
                    {
                        MemoryStream noSkillXML = new MemoryStream();
                        // The text is written with Encoding.Default and the serializer's buffer
                        // size, then flushed so the bytes reach the stream before it is read.
                        StreamWriter streamWriter = new StreamWriter((Stream)noSkillXML, Encoding.Default, AcierDbSerializer.StreamBufferSize);
                        streamWriter.Write(skillName);
                        streamWriter.Flush();
                        // Rewinds to the start so the deserializer reads what was just written.
                        noSkillXML.Seek(0L, SeekOrigin.Begin);

                        GameData.GameDefinition gameDef = (GameData.GameDefinition) GameData.Instance.Get<GameData.GameDefinition>(AcierDb.ClientGameDefinitionGuid);
                        ContentManager instance = ContentManager.Instance;
                        // GetBuffer returns the stream's whole internal array, which can be longer
                        // than the written text; the Length passed next limits the read to the
                        // written bytes.
                        byte[] buffer = noSkillXML.GetBuffer();
                        AvatarData.AvatarDefinition target = avatarDefinition;
                        object context = (object)gameDef;
                        instance.DeserializeBytesWithContext<AvatarData.AvatarDefinition>((Data.IDefinition)target, buffer, (int)noSkillXML.Length, context);
                    }
                    // The rules go onto the definition registered under the skill's GameID, while
                    // the initialization check below is made on the player definition.
                    AvatarData.AvatarDefinition constantBonus = AvatarData.Instance.Get<AvatarData.AvatarDefinition>(new GameID(_skillDefinition.GameID.Guid));
                    if (constantBonus == null)
                        Debug.LogError((object)("AvatarDefinition@MoveToPlayerDefinition, constantBonus is null; skillDefinition=" + (object)_skillDefinition));
                    else if (!avatarDefinition.IsInitialized)
                        Debug.LogError((object)("AvatarDefinition@MoveToPlayerDefinition, skill definition is not initialized yet; skillDefinition=" + (object)_skillDefinition));
                    else
                        constantBonus.AddToComplementedRuleCollectionInternal(_skillDefinition, _parameter);
                }
            }
        }

        /// <summary>
        /// Read-only view of an avatar definition; weapon and head ids can be set only through the
        /// AvatarDefinition class.
        /// </summary>
        public interface IAvatarDefinition : CharacterData.ICharacterDefinition, Data.IDefinition, DataWithStats.IDefinitionWithStats, EntityData.IEntityDefinition, IRulesCollectionCarrier, IReadonlyStatValueCollection
        {
            AvatarData.AvatarType Type { get; }

            GameID WeaponGameID { get; }
            GameID HeadGameID { get; }

            BBList<string> GetSkillNames();
            BBList<SkillData.ISkillDefinition> GetSkillDefinitions();
            HeadDef.HeadMaterials GetHeadMaterials();
            AvatarUIElements UIElements { get; }
        }
    }
}
