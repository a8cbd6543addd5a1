/*
 * Base for mission objects on GameObjects. MissionLoader adds one subclass for each data node and
 * calls OnPostRead with that node's data, then OnDeserialized and OnReadCompleted on every entry.
 * Subclasses supply the active flag and the deserialize, pre-activate, activate and deactivate
 * steps. Each object owns its own ObjectiveObserver.
 */
using Mission;
using UnityEngine;


using AcierProtocol;
using SharedDataLib.Mission;

public abstract class MissionMonoBehaviour : MonoBehaviour, IMissionBase
{
    private static MissionIDMapper s_missionIdMapper = null;

    private bool m_isDynamic;

    public bool IsDynamic { set
                            {
                                m_isDynamic = value;
                            }
                            get
                            {
                                return m_isDynamic;
                            }
                          }


    // ----------
    public abstract bool IsActive { get; protected set; }

    /// <summary>The id of the object's mission data (set when its data is read).</summary>
    public long IndexMissionID { get; private set; }

    private readonly ObjectiveObserver m_objectiveObserver = new ObjectiveObserver();

    /// <summary>The objective points the object follows.</summary>
    public ObjectiveObserver ObjectiveObserver
    {
        get { return m_objectiveObserver; }
    }

    public virtual void OnPostRead( MissionBaseData _nodeData )
    {
        // Overrides should call this base method so that IndexMissionID, the key MissionIDMapper
        // registers objects under, is set.
        IndexMissionID = _nodeData.ID;
    }

    protected int MissionLayerIndex;

 // pour gerer le spawn/despawn 
    private bool m_unregistered = false;

    protected void Register(IMissionBase _missionObject )
    {
    }

    public virtual void OnReadCompleted()
    {
    }

    public static void Reset()
    {
    }


    public abstract void OnDeserialized();
    public abstract void OnPreActivate();
    public abstract void OnActivate();
    public abstract void OnDeactivate();
}
