using SharedDataLib.Mission;

/// <summary>
/// A node of the mission tree: the component that a mission data node (a MissionBaseData read from the
/// mission XML) becomes on its GameObject.
/// </summary>
public abstract class MissionBase<TData> : MissionMonoBehaviour where TData : MissionBaseData
{
    private TData m_data;
    private bool m_isActive;

    protected MissionBase()
    {
    }

    public override bool IsActive
    {
        get { return m_isActive; }
        protected set { m_isActive = value; }
    }

    /// <summary>
    /// The mission data node this component was read from.
    /// </summary>
    public TData GetData()
    {
        return m_data;
    }

    /// <summary>
    /// Called by the loader with the data node read for this component.
    /// </summary>
    public override void OnPostRead(MissionBaseData _nodeData)
    {
        // The base call sets IndexMissionID from the node.
        base.OnPostRead(_nodeData);
        // The as cast leaves m_data null when the node is not a TData, so GetData can return null.
        m_data = _nodeData as TData;
    }

    public override void OnDeserialized()
    {
    }

    public override void OnPreActivate()
    {
    }

    public override void OnActivate()
    {
        // Overrides must call this base or IsActive stays false.
        IsActive = true;
    }

    public override void OnDeactivate()
    {
        IsActive = false;
    }
}
