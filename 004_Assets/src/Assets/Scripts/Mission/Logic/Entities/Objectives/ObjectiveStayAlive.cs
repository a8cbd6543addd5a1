using Mission;
using SharedDataLib.Mission;

/// <summary>
/// Stay alive: failed when the player dies.
/// </summary>
public class ObjectiveStayAlive : ObjectiveBase<ObjectiveStayAliveData>
{
    public ObjectiveStayAlive()
    {
    }

    public override void FrameUpdateImpl()
    {
        if (LogicMain.PlayerEntity != null && LogicMain.PlayerEntity.IsDead)
        {
            Fail();
        }
    }
}
