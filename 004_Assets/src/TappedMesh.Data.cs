using UnityEngine;

/// <summary>
/// Readies the trigger data of a tapped mesh.
/// </summary>
public partial class TappedMesh
{
    /// <summary>
    /// Makes sure the trigger has its data: a trigger whose start or end is not set starts or ends at the mesh.
    /// </summary>
    void ProcessHtmData()
    {
        // A data object set to null through the Data setter is replaced here, so the two checks
        // below never read a null.
        if (m_Data == null)
        {
            m_Data = new TriggerData();
        }

        if (m_Data.mStart == null)
        {
            m_Data.mStart = transform;
        }

        if (m_Data.mEnd == null)
        {
            m_Data.mEnd = transform;
        }
    }
}
