using UnityEngine;

/// <summary>
/// Unity adds this component by its class name.
/// </summary>
public class UIUpdateTable : MonoBehaviour 
{
	// Use this for initialization
	private void Start () 
    {}
	
	// Update is called once per frame
	private void Update ()
	{}
}
