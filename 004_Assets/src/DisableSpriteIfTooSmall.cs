/*
 * Calls UpdateSize every frame from Update; UpdateSize and the start, enable and disable hooks
 * have empty bodies.
 */
using UnityEngine;

public class UIDisableSpriteIfTooSmall : MonoBehaviour
{
    private UISprite spriteComponent;

    // Use this for initialization
    private void Start()
    {
       
    }

    private void OnEnable()
    {}

    private void OnDisable()
    {}

    private void Update()
    {
        UpdateSize();
    }

    private void UpdateSize()
    {}
}
