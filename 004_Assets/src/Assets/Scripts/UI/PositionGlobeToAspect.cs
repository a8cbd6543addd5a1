/*
 * A globe-positioning component with a public Factor, 1 by default, and a per-frame Update
 * callback.
 */
using UnityEngine;

namespace Assets.Scripts.UI {
public class PositionGlobeToAspect : MonoBehaviour {
    public float Factor = 1;
    void Update()
    {
    }
}
}
