using UnityEngine;

/// <summary>
/// Unity adds this component by its class name.
/// </summary>
public class DeactivateAnchoringOnChildren : MonoBehaviour
{
	// Use this for initialization
	private void Start()
    {}
}

public class DeactivateAnchoringOnSelf : MonoBehaviour
{
	// Use this for initialization
	private void Start()
    {}
}
