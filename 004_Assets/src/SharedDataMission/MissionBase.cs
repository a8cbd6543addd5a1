using Mission;
using SharedDataLib.Mission;
using UnityEngine;

/// <summary>
/// A node of the mission tree: the component that a mission data node (a MissionBaseData read from the
/// mission XML) becomes on its GameObject.
/// </summary>
public abstract class MissionBase<TData> : MonoBehaviour, IMissionBase where TData : MissionBaseData
{
    private TData m_data;

    protected MissionBase()
    {
    }

    public bool IsActive { get; private set; }

    public bool IsDynamic { get; set; }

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
    public virtual void OnPostRead(MissionBaseData _nodeData)
    {
        m_data = _nodeData as TData;
    }

    public virtual void OnDeserialized()
    {
    }

    public virtual void OnReadCompleted()
    {
    }

    public virtual void OnPreActivate()
    {
    }

    public virtual void OnActivate()
    {
        IsActive = true;
    }

    public virtual void OnDeactivate()
    {
        IsActive = false;
    }
}
