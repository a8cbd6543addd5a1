/*
 * Copies the selected HirelingTab into the detail view: name, user name, class, reward, localized
 * level, live portrait and relation. It then sets each skill's icon, translated name and
 * description. A skill that is null on the tab leaves its icon and labels as they were, so they
 * keep the previous hireling's values.
 */
using static Assets.Scripts.Mission.Definitions.SkillData;
using Assets.Scripts.Misc;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;

namespace Assets.Scripts.UI.HirelingScreen
{
    /// <summary>
    /// This class handles the speech bubble with the details of the selected hireling assassin.
    /// </summary>
    public class HirelingDetail : MonoBehaviour
    {
		public UILabel Level;
		public UILabel AssassinsName;
		public UILabel Username;
		public UILabel ClassName;
		public UIPortraitTexture AssassinPortrait;

		public UILabel Reward;
		public UILabel ActiveSkill;
		public UILabel PassiveSkill;
        public UITexture ActiveSkillIcon;
        public UITexture PassiveSkillIcon;
        public UILabel ActiveSkillDesc;
        public UILabel PassiveSkillDesc;

        public UILabel Relation;

        /// <summary>
        /// Set the views with the selected hireling, info.
        /// </summary>
        /// <param name="_tab"></param>
        public void UpdateData(HirelingTab _tab)
        {
            #region AssassinInfo
            AssassinsName.text = _tab.AssassinsName.text;
            Username.text = _tab.Username;
            ClassName.text = _tab.Classname.text;
            // The tab's integer reward is formatted with the shared first-decimal number format.
            Reward.text = _tab.Reward.ToString(Utilities.NumberFormatFirstDecimal);

            // Built the same way as the tab's own level label, so level 7 shows the localized text
            // followed by ': 7'.
            string levelString = Utilities.EnvironmentStringTable.Localize(452) + ": " + _tab.LevelValue;
            Level.text = levelString;

            // The portrait is rebuilt from the tab portrait's asset, color set and outfit, so the
            // tab portrait must already have been loaded.
            AssassinPortrait.SetBodyTextureLive(_tab.AssassinPortrait.AssidroAsset,
                _tab.AssassinPortrait.LoadContext.ColorSetId,
                _tab.AssassinPortrait.LoadContext.AssidroAssets.OutfitAssetId);

            Relation.text = _tab.Relation;
            #endregion

            #region AssassinSkills
            var skillActive = _tab.ActiveSkill;
            // The tab holds a null skill when no definition matched its hid; that case is skipped.
            if (skillActive != null)
            {
                ActiveSkillIcon.mainTexture = UISkillHelper.GetIconTexture(skillActive);

                ActiveSkill.text = UISkillHelper.GetTranslatedName(skillActive);

                // The damage multiplier fills the first two multiplier slots; the passive
                // description below takes the same five values.
                ActiveSkillDesc.text = UISkillHelper.GetTranslatedDesc(skillActive,
                    FightingModuleConstants.DamageMultiplierToFloat,
                    FightingModuleConstants.DamageMultiplierToFloat,
                    LifestealModuleConstants.MainSkillBonusLifestealMultiplierToFloat,
                    DynamicModuleConstants.MainSkillBonusEnergyMultiplierToFloat,
                    AbilityModuleConstants.MainSkillBonusFleeReductionMultiplierToFloat);
            }

            var skillPassive = _tab.PassiveSkill;
            if (skillPassive != null)
            {
                PassiveSkillIcon.mainTexture = UISkillHelper.GetIconTexture(skillPassive);

                PassiveSkill.text = UISkillHelper.GetTranslatedName(skillPassive);

                PassiveSkillDesc.text = UISkillHelper.GetTranslatedDesc(skillPassive,
                FightingModuleConstants.DamageMultiplierToFloat,
                FightingModuleConstants.DamageMultiplierToFloat,
                LifestealModuleConstants.MainSkillBonusLifestealMultiplierToFloat,
                DynamicModuleConstants.MainSkillBonusEnergyMultiplierToFloat,
                AbilityModuleConstants.MainSkillBonusFleeReductionMultiplierToFloat);
            }
            #endregion
        }
    }
}
