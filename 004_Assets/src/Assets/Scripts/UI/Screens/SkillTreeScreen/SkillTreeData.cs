using System.Collections.Generic;

using UnityEngine;

using AcierProtocol;

using Assets.Scripts.UI.Screens.SkillTreeScreen;
using Assets.Scripts.UI.Types;
using Assets.Scripts.UI.Utils.Extensions;
using Assets.Scripts.UI.Database;
using static AcierProtocol.AssassinSkillInTraining;
using AvatarTier = AcierProtocol.AvatarClassDefinitions.AvatarClass.AvatarTier;
using AvatarSkill = AcierProtocol.AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill;

namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
	/// <summary>
	/// State shared by every view of the skill tree screen. Views subscribe to its three event
	/// lists and read the assassin and statics through it. SkillTreeDetails owns one instance for
	/// its lifetime.
	/// </summary>
	public class SkillTreeData
	{
		public List<EventDelegate> onDataChanged;
		public List<EventDelegate> onClassSelectionChanged;
		public List<EventDelegate> onSkillSelectionChange;

		/// <summary>The number of tiers of a class's skill tree.</summary>
		public const int TierCount = 4;

		public SkillTreeData()
		{
			// The lists exist from construction, so handlers can add listeners before any event is
			// raised.
			onDataChanged = new List<EventDelegate>();
			onClassSelectionChanged = new List<EventDelegate>();
			onSkillSelectionChange = new List<EventDelegate>();
		}

		public Color MaxLevelColor
		{
			set
			{
				
			}
		}
		public Color NextLevelColor
		{
			set
			{

			}
		}

		public Color ValueColor
		{
			set
			{

			}
		}
        #region methods
        /// <summary>Tells the views the profile changed.</summary>
        public void Update()
		{
			// Keeps the class and skill selection and only tells listeners to re-read.
			EventDelegate.Execute(onDataChanged);
		}
        private Assassin.EClassTypeId m_selectedClass;
        /// <summary>The class whose tree shows: the assassin's base class or its second class.</summary>
        public Assassin.EClassTypeId SelectedClass
        {
            get
            {
                return m_selectedClass;
            }
            set
            {
                m_selectedClass = value;
                // Skill guids belong to one class's tree, so the selection is dropped. The class
                // event runs before the skill event, so skill listeners already see the new class.
                m_selectedSkill = null;
                EventDelegate.Execute(onClassSelectionChanged);
                EventDelegate.Execute(onSkillSelectionChange);
            }
        }
        private UISkillId m_selectedSkill;
        /// <summary>The skill chosen in the tree (its statics guid), or null.</summary>
        public UISkillId SelectedSkill
        {
            get
            {
                return m_selectedSkill;
            }
            set
            {
                // No equality check: listeners run even when the same skill is set again.
                m_selectedSkill = value;
                EventDelegate.Execute(onSkillSelectionChange);
            }
        }

        /// <summary>The assassin whose skill tree shows.</summary>
        public Assassin Assassin
        {
            // Read live from AppCache on every call. It is null while no assassin is active, and
            // the members below check for that.
            get { return AppCache.Instance.UserHandler.ActiveAssassin; }
        }

        /// <summary>The tree the selected class is to the assassin: its base class or its extended one.</summary>
        public SkillClass SelectedSkillClass
        {
            // ExtendedClass only when the selected class is the assassin's extended class and
            // differs from its base class. With no assassin, or both ids equal, the base tree is
            // used.
            get { return Assassin != null && m_selectedClass == Assassin.extendedClassTypeId && m_selectedClass != PrimaryClass ? SkillClass.ExtendedClass : SkillClass.BaseClass; }
        }

        /// <summary>The statics' tier of the selected class (ids from 1), or null.</summary>
        public AvatarTier TierDefinition(int _tierId)
        {
            // Statics may be absent. Then this and every lookup built on it return null.
            AvatarClassDefinitions definitions = GuiDatabaseManager.TemplateManager.AvatarDefinition;
            AvatarClassDefinitions.AvatarClass avatarClass = definitions == null ? null : definitions.classes.Find(_c => _c.classTypeId == m_selectedClass);
            // Matched by the tier's id, not its list index: TierDefinition(1) finds the tier with
            // id 1 wherever it sits.
            return avatarClass == null ? null : avatarClass.tiers.Find(_t => _t.id == _tierId);
        }

        /// <summary>The statics' skill of a tier of the selected class, or null.</summary>
        public AvatarSkill SkillDefinition(int _tierId, SkillType _type)
        {
            AvatarTier tier = TierDefinition(_tierId);
            if (tier == null)
                return null;
            // Any type other than Active or PassiveOne maps to the second passive skill.
            return _type == SkillType.Active ? tier.activeSkill : _type == SkillType.PassiveOne ? tier.passiveSkillOne : tier.passiveSkillTwo;
        }

        /// <summary>Where the selected skill is in the tree: its tier and kind; tier 0 when none is selected.</summary>
        public void SelectedPosition(out int _tierId, out SkillType _type)
        {
            // Scans tiers 1 through TierCount, three skills each: up to 12 lookups, each searching
            // the statics again. The first guid match wins.
            for (_tierId = 1; _tierId <= TierCount; _tierId++)
            {
                foreach (SkillType type in new[] { SkillType.Active, SkillType.PassiveOne, SkillType.PassiveTwo })
                {
                    AvatarSkill skill = SkillDefinition(_tierId, type);
                    // With no selected skill nothing matches, so the result falls through to tier
                    // 0.
                    if (skill != null && m_selectedSkill != null && skill.guid == m_selectedSkill.Value)
                    {
                        _type = type;
                        return;
                    }
                }
            }
            // Tier 0 means no selection. The Active type is then only a filler, so callers check
            // _tierId before using _type.
            _tierId = 0;
            _type = SkillType.Active;
        }

        /// <summary>The assassin's unlocked tier of the selected class, or null while it is locked.</summary>
        public AssassinSkillTier_ Tier(int _tierId)
        {
            Assassin assassin = Assassin;
            // The extended and base trees keep separate tier lists, picked by SelectedSkillClass.
            AssassinSkillTiers tiers = assassin == null ? null : SelectedSkillClass == SkillClass.ExtendedClass ? assassin.extendedClassskillTiers : assassin.baseClassskillTiers;
            // Found by the tier's number; a missing entry means the tier is still locked.
            return tiers == null ? null : tiers.skillTiers.Find(_t => _t.tier == _tierId);
        }

        /// <summary>The assassin's state of a skill (level, unlocked), or null while its tier is locked.</summary>
        public AssassinSkill Skill(int _tierId, SkillType _type)
        {
            AssassinSkillTier_ tier = Tier(_tierId);
            // A tier without a skills block also counts as no state.
            if (tier == null || tier.skills == null)
                return null;
            return _type == SkillType.Active ? tier.skills.activeSkill : _type == SkillType.PassiveOne ? tier.skills.passiveOneSkill : tier.skills.passiveTwoSkill;
        }

        /// <summary>The skill in training, or null.</summary>
        public AssassinSkillInTraining Training
        {
            get { return Assassin == null ? null : Assassin.assassinSkillInTraining; }
        }

        /// <summary>Whether the selected skill is the one in training.</summary>
        public bool SelectedInTraining
        {
            get
            {
                int tierId;
                SkillType type;
                SelectedPosition(out tierId, out type);
                AssassinSkillInTraining training = Training;
                // tierId > 0 stops an empty selection from matching. The class is compared too,
                // since both trees use the same tier ids and skill types.
                return training != null && tierId > 0 && training.tierId == tierId && training.skillType == type && training.skillClass == SelectedSkillClass;
            }
        }

        /// <summary>The statics' costs and time of the selected skill's next level; null when none is selected or it is at its last level.</summary>
        public TrainingCost NextLevelCost
        {
            get
            {
                int tierId;
                SkillType type;
                SelectedPosition(out tierId, out type);
                AvatarSkill skill = tierId > 0 ? SkillDefinition(tierId, type) : null;
                AssassinSkill state = tierId > 0 ? Skill(tierId, type) : null;
                // The next level is the owned level plus one. With no state this is level 1; at
                // level 2 the costs of level 3 are read.
                int level = (state == null ? 0 : state.level) + 1;
                AvatarSkill.TrainingData data = skill == null ? null : skill.trainingData.Find(_d => _d.level == level);
                // No training data for that level means the skill is at its last level.
                if (data == null)
                    return null;
                // Missing costs become an empty list, which CanAfford accepts.
                return new TrainingCost { Resources = data.costs == null ? new List<Resource>() : data.costs.resources, Seconds = data.trainingTimeInSeconds };
            }
        }

        /// <summary>The statics' costs of finishing the training at once, or null when nothing trains.</summary>
        public List<Resource> QuickFinishCost
        {
            get
            {
                AssassinSkillInTraining training = Training;
                if (training == null)
                    return null;
                // Uses the training's class, not the selected one, so the cost holds whichever
                // tree is shown.
                Assassin.EClassTypeId classType = training.skillClass == SkillClass.ExtendedClass ? Assassin.extendedClassTypeId : Assassin.classTypeId;
                AvatarClassDefinitions definitions = GuiDatabaseManager.TemplateManager.AvatarDefinition;
                AvatarClassDefinitions.AvatarClass avatarClass = definitions == null ? null : definitions.classes.Find(_c => _c.classTypeId == classType);
                AvatarTier tier = avatarClass == null ? null : avatarClass.tiers.Find(_t => _t.id == training.tierId);
                AvatarSkill skill = tier == null ? null : training.skillType == SkillType.Active ? tier.activeSkill : training.skillType == SkillType.PassiveOne ? tier.passiveSkillOne : tier.passiveSkillTwo;
                AssassinSkillTier_ owned = (training.skillClass == SkillClass.ExtendedClass ? Assassin.extendedClassskillTiers : Assassin.baseClassskillTiers).skillTiers.Find(_t => _t.tier == training.tierId);
                AssassinSkill state = owned == null ? null : training.skillType == SkillType.Active ? owned.skills.activeSkill : training.skillType == SkillType.PassiveOne ? owned.skills.passiveOneSkill : owned.skills.passiveTwoSkill;
                // Same next-level rule as NextLevelCost: the owned level plus one.
                int level = (state == null ? 0 : state.level) + 1;
                AvatarSkill.TrainingData data = skill == null ? null : skill.trainingData.Find(_d => _d.level == level);
                // Null when the level has no entry or no quick-finish costs. OnInstantTrain then
                // does nothing.
                return data == null || data.quickFinishCosts == null ? null : data.quickFinishCosts.resources;
            }
        }
        /// <summary>A class of the assassin whose skill tree shows.</summary>
        public class ClassData
        {
            public ClassData(Assassin.EClassTypeId _typeId)
            {
                TypeId = _typeId;
            }

            public Assassin.EClassTypeId TypeId { get; private set; }
        }

        /// <summary>The base class of the active assassin.</summary>
        public Assassin.EClassTypeId PrimaryClass
        {
            get
            {
                Assassin assassin = AppCache.Instance.UserHandler.ActiveAssassin;
                // None while no assassin is active.
                return assassin == null ? Assassin.EClassTypeId.None : assassin.classTypeId;
            }
        }

        /// <summary>The second (extended) class of the active assassin; null while it has none.</summary>
        public ClassData SecondaryClass
        {
            get
            {
                Assassin assassin = AppCache.Instance.UserHandler.ActiveAssassin;
                // An extended class of None means the assassin has no second class yet.
                if (assassin == null || assassin.extendedClassTypeId == Assassin.EClassTypeId.None)
                    return null;
                // A new object on every call, so compare TypeId, not references.
                return new ClassData(assassin.extendedClassTypeId);
            }
        }

        /// <summary>Back to the assassin's base class, no skill selected.</summary>
        public void Clear()
		{
			// Sets the fields without raising events. InitScreen raises Update after all handlers
			// are inited.
			m_selectedClass = PrimaryClass;
			m_selectedSkill = null;
		}

		#endregion methods
	}
}
