using Assets.Scripts.Flow;
using Papers.Movies;
using UnityEngine;

public class OrthoCameraAspectUpdater : MonoBehaviour
{
    private void Update()
    {
    }
}
