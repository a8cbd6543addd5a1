/*
 * Holds list helpers that clear a list only when it exists and has items, and a static layer mask
 * for visibility checks built from four named layers.
 */
using System.Collections;
using UnityEngine;
using SharedDataLib;
using SharedDataLib.Mission;
using AcierProtocol;
using Assets.Scripts.UI.Screens;
using System.Collections.Generic;
using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Types;

namespace Assets.Scripts.Engine
{
    public static class Helpers
    {
        /// <summary>
        /// A null list is ignored instead of throwing, and an empty one is left alone.
        /// </summary>
        public static void ClearIfNotEmpty(this IList _this)
        {
            if (_this != null && _this.Count > 0)
            {
                _this.Clear();
            }
        }

        public static void ClearIfNotEmpty<T>(this BBList<T> _this)
        {
            if (_this != null && _this.Count > 0)
            {
                _this.Clear();
            }
        }
    }

    public static class LayerPresets
    {
        public static readonly LayerMask VisibilityCheckLayersMaskPreset = new LayerMask();

        /// <summary>
        /// This static constructor runs on the first access to LayerPresets. Calling the empty Init
        /// forces the mask to be built at a chosen moment.
        /// </summary>
        static LayerPresets()
        {
            //! add all the hiding blocking layers to the preset layermask
            LayerMask mask = new LayerMask();
            // GetMask adds no bits for a layer name the project does not define.
            mask = mask | LayerMask.GetMask( "CollisionGrey" );
            mask = mask | LayerMask.GetMask( "CollisionPara" );
            mask = mask | LayerMask.GetMask( "Default" );
            mask = mask | LayerMask.GetMask( "Invisibility" );

            VisibilityCheckLayersMaskPreset = mask;
        }

        public static void Init()
        {
        }
    }
}
