/*
 * Holds skill name constants and the rule for looking a skill up. GetLookupName gives the plain
 * name on try 0, the name with BaseSkillSuffix on try 1, and reports no further names after that.
 * The weapon skill constants already carry the suffix, while the gadget, hero ability and basic
 * ability names do not.
 */
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.UI.LogicInterface
{
    public class SkillTypes : IEnumDefinition
    {
        /// <summary>
        /// Used both by GetLookupName and by every suffixed constant below, so changing it renames
        /// all of them at compile time.
        /// </summary>
        public const string BaseSkillSuffix = "_01";
        public const string ParameterSeparator = "::";

        /// <summary>A skill is looked up by its name, then by the name of its base skill.</summary>
        public bool GetLookupName(string _name, int _try, ref string _result)
        {
            // Tries above 1 return false and leave _result as it was. A negative try passes this
            // check and takes the suffixed branch below.
            if (_try > 1)
                return false;
            // Example: for "Eagle_Vision", try 0 gives "Eagle_Vision" and try 1 gives
            // "Eagle_Vision_01". For the already suffixed "Heartseeker_01", try 1 gives
            // "Heartseeker_01_01".
            _result = _try == 0 ? _name : _name + BaseSkillSuffix;
            return true;
        }

        //Gadget constants

        public const string Eagle_Vision = "Eagle_Vision";
        public const string Call_Hireling	= "Call_Hireling";

        // Hero Ability Constants
        public const string Assassination_Stealth = "Assassination_Stealth";
        public const string Flee_From_Combat = "Flee_From_Combat";

        /// <summary>The slot of the skill selected now (not a skill's name).</summary>
        public const string CURRENT_SELECTED_SKILL = "CURRENT_SELECTED_SKILL";

        // Hero basic abilities
        public const string Self_Defense = "Self_Defense";
        public const string Bait = "Bait";
        public const string Assassinate = "Assassinate";
        public const string Disappear = "Disappear";
		
        //Mercenary WeaponSkill constants
        public const string Heartseeker	            = "Heartseeker"                   + BaseSkillSuffix;
        public const string Blinding_Metal	        = "Blinding_Metal"	              + BaseSkillSuffix;
        public const string Intimidation	        = "Intimidation"	              + BaseSkillSuffix;
        public const string Piercing_Strike	        = "Piercing_Strike"               + BaseSkillSuffix;

        public const string Smoke_Bomb              = "Smoke_Bomb"                    + BaseSkillSuffix;
        public const string Splinter_Bomb	        = "Splinter_Bomb"                 + BaseSkillSuffix;
        public const string Distraction             = "Distraction"                   + BaseSkillSuffix;
        public const string Sweet_Music             = "Sweet_Music"                   + BaseSkillSuffix;

        public const string Disguise                = "Disguise"                      + BaseSkillSuffix;
        public const string Sticky_Bomb             = "Sticky_Bomb"                   + BaseSkillSuffix;
        public const string Jack_in_the_Box         = "Jack_in_the_Box"               + BaseSkillSuffix;
        public const string Camouflage              = "Camouflage"                    + BaseSkillSuffix;

        public const string Carnival                = "Carnival"                      + BaseSkillSuffix;
        public const string Stunning_Strike         = "Stunning_Strike"               + BaseSkillSuffix;
        public const string Pick_Pocket             = "Pick_Pocket"                   + BaseSkillSuffix;

        public const string Sunder	                = "Sunder"	                      + BaseSkillSuffix;
		
		
		public const string Silent_Dagger           = "Silent_Dagger"                 + BaseSkillSuffix;
        public const string Surge_of_Fury           = "Surge_of_Fury"                 + BaseSkillSuffix;
        public const string Fan_of_Knives           = "Fan_of_Knives"                 + BaseSkillSuffix;
	
    }
}
