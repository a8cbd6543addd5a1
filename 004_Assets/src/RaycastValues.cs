using UnityEngine;

public class RaycastValues : MonoBehaviour
{
    /// <summary>
    /// All distances and heights are in world units and stay zero until set in the Inspector.
    /// </summary>
    [SerializeField] public float eyeHeight = 0;
    [SerializeField] public float hideCharacterDistance = 0;
    [SerializeField] public float hideCharacterFilterDistance = 0;
    [SerializeField] public float hideCharacterRaycastDistance = 0;
    [SerializeField] public float hideCharacterRaycastFilterDistance = 0;
    [SerializeField] public float hideReferenceHeightOffset = 0;
    [SerializeField] public float raycastStartDamping = 0;
    [SerializeField] public float helperRadius = 0;
    [SerializeField] public float helperMoveForward = 0;

    /// <summary> The point the camera's ray starts from (the framed character). </summary>
    public Vector3 target;

    /// <summary> The point the camera's ray is aimed from (the camera's reference). </summary>
    public Vector3 reference;
}
