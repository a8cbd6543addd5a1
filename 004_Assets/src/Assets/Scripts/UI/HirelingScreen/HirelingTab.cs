/*
 * One entry in the hireling list. UpdateData reads a hireling record, writes the visible name,
 * level and class labels, and loads the portrait with weapons hidden. It also stores the values
 * HirelingDetail copies later: user name, skills, class, level, relation and reward. PlayScale and
 * StopScale start and halt the entry's scale tween; HirelingNavigation calls them when the player
 * picks an entry.
 */
using static Assets.Scripts.Mission.Definitions.SkillData;
using Assets.Scripts.Misc;
using AcierProtocol;
using UnityEngine;

namespace Assets.Scripts.UI.HirelingScreen
{
    /// <summary>
    /// Each picture center for each hireling-assassin needs this tag.
    /// </summary>
    public class HirelingTab : MonoBehaviour
    {
		public UILabel Level;
		public UILabel AssassinsName;
		public UILabel Classname;
		public UIPortraitTexture AssassinPortrait;

		public TweenAlpha Highlight;
		public TweenScale Scale;

		[SerializeField]
		private UISprite m_RelationSymbol;

		[HideInInspector]
		public string HirelingID;

		[HideInInspector]
		public string Username;

		[HideInInspector]
		public Texture LargeAssassinPortrait;

        [HideInInspector]
        public ISkillDefinition ActiveSkill;
        [HideInInspector]
        public ISkillDefinition PassiveSkill;

		[HideInInspector]
		public Assassin.EClassTypeId ClassType;

		[HideInInspector]
		public int LevelValue;

		[HideInInspector]
		public string Relation;

		[HideInInspector]
		public int Reward;

        UIButton m_uiEventTrigger;

        HirelingAssassin m_hirelingAssassinData;

		/// <summary>Plays the tab's scale tween (the tab is picked).</summary>
		public void PlayScale()
		{
			// The tween is enabled first because StopScale disables it.
			Scale.enabled = true;
			Scale.PlayForward();
		}

		/// <summary>Stops the tab's scale tween where it stands.</summary>
		public void StopScale()
		{
			Scale.enabled = false;
		}

		#region Update

		public void UpdateData(HirelingAssassin _hirelingAssassinData)
        {
            var username                    = _hirelingAssassinData.HirelingUserName;
            // A random id from a constant range picks a localized string, whose first line becomes
            // the fallback name.
            var possibleAssassinNames       = Utilities.EnvironmentStringTable.Localize( Utilities.RandomRangeFromConstants( 233, 36 ) );
            // Splitting on each character of Environment.NewLine can leave empty pieces between
            // lines, but element 0 is always the text before the first break.
            var assassinName                = possibleAssassinNames.Split( System.Environment.NewLine.ToCharArray() )[0];
            var assassinLevel               = _hirelingAssassinData.HirelingLevel;
            ClassType                       = _hirelingAssassinData.HirelingHirelingClassType;
            var className                   = ClassType.ToString();
            var activeSkillHid              = _hirelingAssassinData.HirelingAssassin_.Active_skill.Hid;
            var passiveSkillHid             = _hirelingAssassinData.HirelingAssassin_.Passive_skill.Hid;
            var gender                      = _hirelingAssassinData.HirelingHirelingGender;
            var bodyID                      = _hirelingAssassinData.HirelingHirelingBodyId;
            var outfitID                   = _hirelingAssassinData.HirelingHirelingCostumeId;
            
            // Kept alongside the displayed values for this tab.
            m_hirelingAssassinData          = _hirelingAssassinData;

            Username                        = username;
            // The sanitized user name falls back to the random assassin name.
            string nameToDisplay            = IngameProtocolController.SanitizeUsername(username, assassinName);
            // Longer names are cut to the limit with no ellipsis; with a limit of 12, a
            // 15-character name keeps its first 12 characters.
            if (nameToDisplay.Length > Constants.Debrief.MaxUsernameLenthToDisplay)
            {
                AssassinsName.text = nameToDisplay.Substring(0, Constants.Debrief.MaxUsernameLenthToDisplay);
            }
            else
            {
                AssassinsName.text = nameToDisplay;
            }
            LevelValue                      = assassinLevel;
            // The same label format as HirelingDetail, e.g. the localized text followed by ': 7'
            // for level 7.
            Level.text                      = Utilities.EnvironmentStringTable.Localize(452) + ": " + assassinLevel;
            Classname.text                  = className;
            // Skill definitions are resolved by hid; HirelingDetail skips a skill left null here.
            ActiveSkill                     = SkillController.GetInstance().GetSkillDefinitionByHid(activeSkillHid);            
            PassiveSkill                    = SkillController.GetInstance().GetSkillDefinitionByHid(passiveSkillHid);

			var loadContext = new IngameLoadContext(gender, bodyID, outfitID, hideAllWeapons:true);

			// No first mode value is given, and the menu and portrait loadout idle animations are
			// used.
			AssassinPortrait.SetAssassin(
                loadContext,
                new AssidroAnimController.ModeParameters(
                    null,
                    new AssidroAnimController.ModeParameters.AssidroAnims(
                        AssidroAnimController.AnimConstants.anim_menu_loadout_idle,
                        AssidroAnimController.AnimConstants.anim_portrait_loadout_idle)));

			// Every hireling gets the same fixed relation string.
			Relation                        = "relation_0";

			Reward = _hirelingAssassinData.CreditsReward;
        }
        #endregion
    }
}
