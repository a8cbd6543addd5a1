/*
 * A mission spawn entity for template spawn point data whose setup hooks only pass through to the
 * base, and which draws a white wire sphere of the data's spawn radius in the editor.
 */
using UnityEngine;
using Mission;
using SharedDataLib.Mission;
using Assets.Scripts.Mission.Logic.Entities;

public class TemplateSpawnPoint : MissionSpawnEntity<TemplateSpawnPointData>
{
	public TemplateSpawnPoint()
		: base()
	{
	}
	
	public override void OnPreActivate()
	{
		base.OnPreActivate();
	}
	
	public override void OnPostRead( MissionBaseData _nodeData )
	{
		base.OnPostRead( _nodeData );
	}
	
	protected override void PostSetupEntity( GameEntity _entity )
	{
		base.PostSetupEntity( _entity );
	}

	public void OnDrawGizmos()
	{
		// A radius of zero or less draws nothing.
		if ( GetData().EditorModeSpawnRadius > 0.0f )
		{
			Gizmos.color = Color.white;
			Gizmos.DrawWireSphere( transform.position , GetData().EditorModeSpawnRadius );
		}
	}
}
