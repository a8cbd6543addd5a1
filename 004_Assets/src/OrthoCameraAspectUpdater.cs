/*
 * A MonoBehaviour with a per-frame Update hook and no other members.
 */
using UnityEngine;

public class OrthoCameraAspectUpdater : MonoBehaviour
{
    private void Update()
    {
    }
}
