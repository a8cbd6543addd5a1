using UnityEngine;

/// <summary>
/// Tracks the origin the player's parkour moves relative to (a moving object it stands on, or the world).
/// </summary>
public class AcierParkourOriginTracker
{
    private static readonly AcierParkourOriginTracker s_globalInstance = new AcierParkourOriginTracker();

    private Transform m_origin;
    /// <summary>
    /// The tracker starts locked, so Origin stays null (the world) until it is unlocked.
    /// </summary>
    private bool m_locked = true;

    public static AcierParkourOriginTracker GlobalInstance
    {
        get { return s_globalInstance; }
    }

    /// <summary>
    /// The transform the parkour moves relative to; null for the world.
    /// </summary>
    public Transform Origin
    {
        get { return m_origin; }
        set
        {
            // While the tracker is locked, a new origin is dropped without error.
            if (!m_locked)
            {
                m_origin = value;
            }
        }
    }

    /// <summary>
    /// Locks the tracking again and goes back to the world as the origin.
    /// </summary>
    public void RelockAndResetTransform()
    {
        m_locked = true;
        m_origin = null;
    }
}
