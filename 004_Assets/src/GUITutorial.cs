using UnityEngine;

/// <summary>
/// The in-mission tutorial's overlay: the arrow pointing at the widget the tutorial focuses on.
/// </summary>
public class GUITutorial : MonoBehaviour
{
    private static GUITutorial m_instance;

    /// <summary>
    /// The arrow shown on the widget the tutorial currently focuses on.
    /// </summary>
    public GameObject ArrowCurrentFocus;

    /// <summary>
    /// The tutorial overlay of the scene, else one made on its own object.
    /// </summary>
    public static GUITutorial Get()
    {
        // Cached after the first lookup. A destroyed overlay compares equal to null under Unity's
        // ==, so the next call looks it up again.
        if (m_instance == null)
        {
            m_instance = FindObjectOfType<GUITutorial>();
            if (m_instance == null)
            {
                // With none in the scene, a bare overlay is made whose ArrowCurrentFocus is unset,
                // so DisableArrowCurrentFocus does nothing on it.
                m_instance = new GameObject(typeof(GUITutorial).Name).AddComponent<GUITutorial>();
            }
        }
        return m_instance;
    }

    /// <summary>
    /// Hides the arrow on the focused widget (the player did what it pointed at).
    /// </summary>
    public void DisableArrowCurrentFocus()
    {
        if (ArrowCurrentFocus != null)
        {
            ArrowCurrentFocus.SetActive(false);
        }
    }
}
