/*
 * Combat behaviour kinds: three Init variants, the fight actions, and External. Invalid is 0, the
 * default.
 */
namespace Assets.Scripts.Mission.Logic.Combat
{
    public enum ECombatBehaviourType
    {
        Invalid,
        InitAttack,
        InitUnaware,
        InitWithSkill,
        Idle,
        Attack,
        Parry,
        GetHit,
        Die,
        SkillAct, 
        SkillReact,
        Dodge,
        External
    }  
}
