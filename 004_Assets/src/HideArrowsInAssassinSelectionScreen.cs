using UnityEngine;

/// <summary>
/// The left and right pointing fingers which indicate that the user can flip the assassins on the screen.
/// </summary>
public class HideArrowsInAssassinSelectionScreen : MonoBehaviour
{
    [SerializeField]
    private GameObject leftArrow;

    [SerializeField]
    private GameObject rightArrow;

    private void Start()
    {
        var screen = GetComponent<Assets.Scripts.UI.ScreenManager.UIScreen>();
        if (screen == null)
        {
            return;
        }

        // Subscribed only when the screen is on this object, and removed in OnDestroy from the
        // same component.
        screen.OnActivate += OnActivateScreen;
    }

    private void OnDestroy()
    {
        var screen = GetComponent<Assets.Scripts.UI.ScreenManager.UIScreen>();
        if (screen == null)
        {
            return;
        }

        screen.OnActivate -= OnActivateScreen;
    }

    private void Update()
    {
        
    }

    private void OnActivateScreen()
    {
    }
}
