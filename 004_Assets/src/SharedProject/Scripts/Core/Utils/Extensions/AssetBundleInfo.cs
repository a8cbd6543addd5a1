using FensaZa.Communication;
using FensaZa.Provider;
using Assets.Scripts.Assassin.Plugin;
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
