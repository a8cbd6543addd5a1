/*
 * An objective that completes when a widget whose path equals the data's TargetPath is pressed;
 * activation and deactivation go to the base, and frame updates do nothing.
 */
using Mission;
using SharedDataLib;
using SharedDataLib.Mission;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Missions;
using Assets.Scripts.UI.ScreenManager;

public class ObjectiveUi : ObjectiveBase<ObjectiveUiData> 

{
	public ObjectiveUi()
	: base()
	{
	}
	
	public override void OnActivate()
	{
		base.OnActivate();
	}
	
	public override void OnDeactivate()
	{
		base.OnDeactivate();
	}
	
	public override void FrameUpdateImpl()
	{
	}

	public void OnWidgetPress( string _path )
	{
		if (GetData() != null && GetData().TargetPath == _path)
		{
			Complete();
		}
	}
}
