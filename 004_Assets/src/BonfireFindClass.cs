/*
 * An empty marker component that FindAndInstantiateManager subclasses search the scene for.
 */
using UnityEngine;

public class BonfireFindClass : MonoBehaviour
{
}
