/*
 * Holds a list of skill buttons and switches off the box colliders on their icons, so none of them
 * takes input.
 */
using UnityEngine;

public class InnerSkillDistributor : MonoBehaviour 
{
	public System.Collections.Generic.List<SkillButton> SkillButtons;
	
	public SkillButton CallHireling;
	public SkillButton EagleVision;

	public void GetDeactivated()
	{
		for( int i = 0; i < SkillButtons.Count; ++i )
		{
			SkillButtons[ i ].SkillIcon.GetComponent<BoxCollider>().enabled = false;
		}
	}

	public void SelfUpdate( )
	{
	}
}
