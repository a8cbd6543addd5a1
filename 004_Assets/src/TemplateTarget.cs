/*
 * A mission node for template target data that adds nothing beyond the base read hook.
 */
using Mission;
using SharedDataLib.Mission;

public class TemplateTarget : MissionBase<TemplateTargetData>
{
	public TemplateTarget()
		: base()
	{
	}
	
	public override void OnPostRead( MissionBaseData _nodeData )
	{
		base.OnPostRead( _nodeData );
	}
}
