using System;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.RuleSystem;
using static Assets.Scripts.Mission.Logic.Entities.EntityTypes;
using Database;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Definitions
{
    /// <summary>
    /// The data manager half of <see cref="AvatarData"/>: the avatar types (the player and the hireling), the lookups of the definitions.
    /// </summary>
    public partial class AvatarData
    {
        public partial class AvatarType : DataType<AvatarType, IAvatarDefinition>
        {
            public static readonly AvatarType Invalid = new AvatarType(GameID.Invalid);

            /// <summary>The avatar of the player (the main player's runtime asset).</summary>
            public static readonly AvatarType Player = new AvatarType(new GameID("7AF4277F-6863-92B0-9298-30F1DED155CA"));

            /// <summary>The avatar of the hireling (the main hireling's runtime asset).</summary>
            public static readonly AvatarType Hireling = new AvatarType(new GameID("7BC3176F-6562-31A0-9498-30F1EE2032DC"));

            public AvatarType(GameID _gameID) : base(_gameID)
            {
            }

            protected override IDataManager<AvatarType, IAvatarDefinition> DataManager
            {
                get { return AvatarData.Instance; }
            }
        }

        ReadOnlyCollection<AvatarType> IDataManager<AvatarType, IAvatarDefinition>.Types
        {
            get { return m_TypesAccess ?? new ReadOnlyCollection<AvatarType>(m_Types); }
        }

        public IAvatarDefinition GetDefinition(AvatarType _type)
        {
            AvatarDefinition definition;
            return m_DefinitionsByGameID.TryGetValue(_type.GameID, out definition) ? definition : null;
        }

        public IAvatarDefinition GetDefinitionByName(string _name)
        {
            AvatarDefinition definition;
            return m_DefinitionsByName.TryGetValue(_name, out definition) ? definition : null;
        }

        public bool IsValid(AvatarType _type)
        {
            return _type != null && m_DefinitionsByGameID.ContainsKey(_type.GameID);
        }

        /// <summary>
        /// The definition of the game id when it is a <typeparamref name="T"/>: an avatar definition, else an entry of the game database; null when there is none.
        /// </summary>
        public T Get<T>(GameID _gameID) where T : class
        {
            AvatarDefinition definition;
            if (m_DefinitionsByGameID.TryGetValue(_gameID, out definition))
            {
                return definition as T;
            }
            return GameDB.Instance != null ? GameDB.Instance.GetDef<T>(_gameID) : null;
        }

        /// <summary>
        /// True when the game id has a definition that is a <typeparamref name="T"/>.
        /// </summary>
        public bool Has<T>(GameID _gameID) where T : class
        {
            return Get<T>(_gameID) != null;
        }

        /// <summary>
        /// Adds the avatar definition that a runtime variation describes (its attributes) and makes it the player's or the hireling's.
        /// </summary>
        internal void AddVariation(XElement _asset)
        {
            AvatarDefinition definition = new AvatarDefinition();
            definition.ReadVariation(_asset);
            AddDefinition(definition, true);
            if (definition.Type == AvatarType.Player)
            {
                m_PlayerId = definition.GameID;
            }
            else
            {
                m_HirelingId = definition.GameID;
            }
        }

        /// <summary>
        /// Readies the hireling's avatar definition for the mission of the hired assassin.
        /// </summary>
        public void SetHireling(AcierProtocol.HirelingAssassin _hireling)
        {
            AvatarDefinition avatarDefinition = Get<AvatarDefinition>(m_HirelingId);
            if (avatarDefinition == null || _hireling == null || avatarDefinition.IsInitialized)
            {
                return;
            }
            avatarDefinition.InitializePass1();
            avatarDefinition.InitializePass2();
        }

        /// <summary>
        /// The interface objects an avatar brings into the level: the effect drawn on its right in the level, its world map item.
        /// </summary>
        public class AvatarUIElements
        {
            public string InLevelRightDraw;
            public string WorldMapItem;
        }

        public partial class AvatarDefinition
        {
            private readonly AvatarUIElements m_UIElements = new AvatarUIElements();
            private GameID m_PlayerGameId;

            /// <summary>
            /// The avatar's interface objects (none unless its data names them).
            /// </summary>
            public AvatarUIElements UIElements
            {
                get { return m_UIElements; }
            }
            private bool m_IsInitialized;

            /// <summary>
            /// Takes the ids and the entity type that the runtime variation's attributes give.
            /// </summary>
            internal void ReadVariation(XElement _asset)
            {
                GameID = new GameID((string)_asset.Attribute("GameID"));
                Name = (string)_asset.Attribute("Name");
                HumanoidGameID = ReadGameID(_asset, "HumanoidGameID");
                ColorSet = ReadGameID(_asset, "ColorSet");
                m_WeaponGameID = ReadGameID(_asset, "WeaponGameID");
                m_HeadGameID = ReadGameID(_asset, "HeadGameID");
                string entityType = (string)_asset.Attribute("EntityType");
                Enum.TryParse(entityType, out m_EntityType);
                m_Type = entityType == "PlayerCharacter" ? AvatarType.Player : AvatarType.Hireling;
            }

            private static GameID ReadGameID(XElement _asset, string _name)
            {
                string value = (string)_asset.Attribute(_name);
                return string.IsNullOrEmpty(value) ? GameID.Null : new GameID(value);
            }

            /// <summary>
            /// The game id of the assassin the avatar stands for.
            /// </summary>
            public GameID PlayerGameId
            {
                get { return m_PlayerGameId; }
                set { m_PlayerGameId = value; }
            }

            /// <summary>
            /// True once the definition's second initialisation pass has run.
            /// </summary>
            public bool IsInitialized
            {
                get { return m_IsInitialized; }
            }

            public override void InitializePass2()
            {
                base.InitializePass2();
                m_IsInitialized = true;
            }

            public override Type InstanceType
            {
                get { return Type == AvatarType.Player ? typeof(PlayerCharacter) : typeof(AssassinCharacter); }
            }

            public override EType EntityType
            {
                get { return m_EntityType; }
            }

            public override IdleType DefaultIdleType
            {
                get { return IdleType.Neutral; }
            }

            public override IdleType TransitionIdleType
            {
                get { return IdleType.Neutral; }
            }

            /// <summary>
            /// Avatars stand in their neutral idle whatever the category.
            /// </summary>
            public override IdleType GetIdleType(AcierProtocol.ENpcIdleCategory _category)
            {
                return IdleType.Neutral;
            }

            /// <summary>
            /// The materials of the avatar's head: its base material, else its first; null without a head in the game database.
            /// </summary>
            public HeadDef.HeadMaterials GetHeadMaterials()
            {
                HeadDef head = GameDB.Instance != null ? GameDB.Instance.GetEntry(m_HeadGameID) as HeadDef : null;
                if (head == null || head.MaterialVariations.Count == 0)
                {
                    return null;
                }
                int index = head.BaseMaterial >= 0 && head.BaseMaterial < head.MaterialVariations.Count ? head.BaseMaterial : 0;
                return head.MaterialVariations[index];
            }

            /// <summary>
            /// The names of the skills the avatar's rules come from.
            /// </summary>
            public BBList<string> GetSkillNames()
            {
                BBList<string> names = new BBList<string>();
                foreach (SkillData.ISkillDefinition skillDefinition in GetSkillDefinitions())
                {
                    names.Add(skillDefinition.Name);
                }
                return names;
            }

            /// <summary>
            /// The definitions of the skills the avatar's rules come from.
            /// </summary>
            public BBList<SkillData.ISkillDefinition> GetSkillDefinitions()
            {
                BBList<SkillData.ISkillDefinition> definitions = new BBList<SkillData.ISkillDefinition>();
                foreach (RulesCollection.RuleParamPair pair in ComplementedRuleDefinitions)
                {
                    if (pair.IsNull || pair.RuleDefinition == null)
                    {
                        continue;
                    }
                    SkillData.ISkillDefinition skillDefinition = SkillData.Instance.GetDefinition(pair.RuleDefinition.SkillType);
                    if (skillDefinition != null)
                    {
                        definitions.Add(skillDefinition);
                    }
                }
                return definitions;
            }
        }
    }
}
