/*
 * A component that must sit beside a Collider and stores an interaction type and a pair of start
 * and end transforms set in the editor. ProcessHtmData runs in Start and again each time the
 * component is enabled. StalkingZoneManager reads Data's two transforms as a zone's gun positions.
 */
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Motion.Hotspots;
using UnityEngine;
using SolraDor.Utils;

[RequireComponent(typeof(Collider))]
public partial class TappedMesh : MonoBehaviour
{
    // enum of interactions
    public enum eTriggerType
    {
        /// <summary>
        /// None is -1, so the first real type, MoveTo, is 0.
        /// </summary>
        None = -1,
        MoveTo,
        MoveToBench,
    }

    [SerializeField]
    eTriggerType m_Type = eTriggerType.None;

    /// <summary>
    /// data for the trigger
    /// </summary>
    [System.Serializable]
    public class TriggerData
    {
        public Transform mStart;
        public Transform mEnd;
    }

    [SerializeField]
    TriggerData m_Data;
   
    
    public eTriggerType Type
    {
        set { m_Type = value; }
    }

    public TriggerData Data
    {
        set { m_Data = value; }
        get { return m_Data; }
    }

    void Start()
    {
        ProcessHtmData();
    }

    void OnEnable()
    {
        ProcessHtmData();
    }
}
