using Assets.Scripts.Mission.Motion;
using UnityEngine;

/// <summary>
/// A character of the level as the controllers see it: where it stands, the center of its model, the nav mesh
/// areas it walks and its motion components.
/// </summary>
public class LevelDesignActor : MonoBehaviour
{
    [SerializeField]
    private float m_modelCenterHeight = 1.0f;

    [SerializeField]
    private int m_agentType = NavMesh.AllAreas;

    private NavmeshTraverser m_navmeshTraverser;

    /// <summary> Where the character stands. </summary>
    public Vector3 Position
    {
        get { return transform.position; }
    }

    /// <summary> The nav mesh areas the character walks (an area mask). </summary>
    public int AgentType
    {
        get { return m_agentType; }
    }

    /// <summary> How the character traverses the nav mesh. </summary>
    public NavmeshTraverser NavmeshTraverser
    {
        get
        {
            // Made on first use and bound to this actor's transform.
            if (m_navmeshTraverser == null)
            {
                m_navmeshTraverser = new NavmeshTraverser(transform);
            }
            return m_navmeshTraverser;
        }
    }

    /// <summary> The center of the character's model (its hips). </summary>
    public Vector3 GetModelCenter()
    {
        // For example, at (2, 0, 5) with the default height of 1, the center is (2, 1, 5).
        return Position + Vector3.up * m_modelCenterHeight;
    }

    /// <summary> The character's first component of the given type, or null. </summary>
    public T FirstComponent<T>() where T : class
    {
        // Looks only on this game object, not its children.
        return GetComponent<T>();
    }
}
