/*
 * A Provide extension for AssetBundleInfo that takes a bool callback; its body is empty, so the
 * callback is not called.
 */
using FensaZa.Communication;
using FensaZa.Provider;
using System;
using UnityEngine;

namespace Assets.Scripts.UI.Utils.Extensions
{
    public static class AssetBundleInfoExtensions
    {
        public static void Provide(this AssetBundleData.AssetBundleInfo _assetBundleInfo, System.Action<bool> _callback)
        {
        }
    }
}
