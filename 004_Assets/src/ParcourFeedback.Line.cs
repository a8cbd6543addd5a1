using UnityEngine;

/// <summary>
/// The line a parcour feedback draws to show the player where a link leads.
/// </summary>
public partial class ParcourFeedback
{
    /// <summary> The vertices of the feedback line, two per segment. </summary>
    private Vector3[] m_LineVertices;
}
