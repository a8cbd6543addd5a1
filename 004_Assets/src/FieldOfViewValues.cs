/*
 * Component holding a single field-of-view value, 65 by default, that camera states reference.
 */
using UnityEngine;

public class FieldOfViewValues : MonoBehaviour
{
    [SerializeField] public float fieldOfView = 65;
}
