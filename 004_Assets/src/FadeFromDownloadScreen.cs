/*
 * Holds an inspector-assigned TweenAlpha, with a private StartFade taking a flag and a public
 * TurnOFffSelf.
 */
using UnityEngine;

public class FadeFromDownloadScreen : MonoBehaviour
{
    [SerializeField]
    private TweenAlpha m_fade;

    private void Start()
    {
    }

    private void OnDestroy()
    {
    }

    private void StartFade(bool fade)
    {
    }

    public void TurnOFffSelf()
    {
    }
}
