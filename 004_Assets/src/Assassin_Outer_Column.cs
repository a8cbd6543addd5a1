/*
 * Holds a list of skill buttons and turns the box colliders on their icons off or on together.
 * Every icon must carry a BoxCollider, because GetComponent's result is used without a check.
 */
using UnityEngine;

public class OuterSkillDistributor : MonoBehaviour 
{
	public System.Collections.Generic.List<SkillButton> SkillButtons;
	public bool locked;

	public void GetDeactivated()
	{
		for( int i = 0; i < SkillButtons.Count; ++i )
		{
			SkillButtons[ i ].SkillIcon.GetComponent<BoxCollider>().enabled = false;
		}
	}

	public void GetActivated()
	{
		for( int i = 0; i < SkillButtons.Count; ++i )
		{
			SkillButtons[ i ].SkillIcon.GetComponent<BoxCollider>().enabled = true;
		}
	}

	public void SelfUpdate( )
	{
	}
}
