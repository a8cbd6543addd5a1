using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public static class EffectsHelper
    {
        /// <summary>
        /// The entity an effect works on: the rule carrier itself when the target is its own id, else the registered entity of the target id.
        /// </summary>
        public static TTarget GetTargetEntity<TTarget>(IEntity _ruleCarrier, EntityId _targetId) where TTarget : class
        {
            if (_ruleCarrier != null && _ruleCarrier.Id.CompareTo(_targetId) == 0)
            {
                return _ruleCarrier as TTarget;
            }
            return _targetId.GetEntity<TTarget>();
        }

#region Character - Well known Effects
        public static void CharacterKnockdown(IPositionProvider _source, Character _target, int _knockdownTurns = 0)
	    {
		    Assert.Fatal((_target != null) && _target.CanBeDamaged);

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
		    _target.TryChangeToConfused((uint)_confusedDuration);		    
	    }
        
        public static void CharacterCripple(Character _target, int _silenceDuration, int _blindDuration)
	    {
		    Assert.Fatal((_target != null) && _target.CanBeDamaged);
            _target.TryChangeToCripple((uint)_blindDuration, (uint)_silenceDuration);
		    
	    }

        #endregion

    }
}
