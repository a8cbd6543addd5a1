/*
 * Declares EraPinGlobeLocationDescription, a type with no fields or methods.
 */
using AcierProtocol;
using Assets.Scripts.UI.Types;
using UnityEngine;

namespace Assets.Scripts.UI.Utils
{
    public class EraPinGlobeLocationDescription
    {
    }
}
