/*
 * Static shortcuts that put a character into a reaction state: knockdown, hit, bomb hit, alarmed,
 * confused or crippled. Each first asserts that the target exists and can be damaged. The ones
 * that take a source pass on only its position.
 */
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public static class EffectsHelper
    {
#region Character - Well known Effects
        public static void CharacterKnockdown(IPositionProvider _source, Character _target, int _knockdownTurns = 0)
	    {
		    Assert.Fatal((_target != null) && _target.CanBeDamaged);

		    // A knockdown turn count of 0, the default, is passed on as is.
		    _target.TryChangeToKnockdown(_source.Position, _knockdownTurns);	 
	    }

        public static void CharacterHit(IPositionProvider _source, Character _target)
	    {
		    Assert.Fatal((_target != null) && _target.CanBeDamaged);

		    _target.TryChangeToHurting(_source.Position);  
	    }
        
        public static void CharacterBombHit(IPositionProvider _source, Character _target, int _knockdownTurns = 0)
	    {
		    Assert.Fatal((_target != null) && _target.CanBeDamaged);

		    _target.TryChangeToBombHurting(_source.Position, _knockdownTurns);  
	    }

        public static void CharacterAlarmed(IPositionProvider _source, Character _target)
	    {
		    Assert.Fatal((_target != null) && _target.CanBeDamaged);

		    _target.TryChangeToAlarmed(_source.Position);   
	    }

        public static void CharacterConfused(Character _target, int _confusedDuration)
	    {
		    Assert.Fatal((_target != null) && _target.CanBeDamaged);
		    // A negative duration wraps when cast to uint; for example, -1 becomes 4294967295.
		    _target.TryChangeToConfused((uint)_confusedDuration);		    
	    }
        
        public static void CharacterCripple(Character _target, int _silenceDuration, int _blindDuration)
	    {
		    Assert.Fatal((_target != null) && _target.CanBeDamaged);
            // The blind duration goes first and the silence duration second, the reverse of this
            // method's parameter order.
            _target.TryChangeToCripple((uint)_blindDuration, (uint)_silenceDuration);
		    
	    }

        #endregion

    }
}
