using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UDebug = UnityEngine.Debug;
using UObject = UnityEngine.Object;

using SharedBaseLib.Serialization;

using FensaZa.AssetBundles;

using AssetBundleData;

using Rendering;

namespace Database {
    public class UnityResource : DataSerializableBase {        
        UObject m_object;

        bool m_internalResource;
        
        AssetBundleInfo m_bundleInfo;

        string m_assetGuid;
        
        string m_resourcePath;

        public UnityResource(AssetBundleInfo _bundleInfo) {
            m_bundleInfo = _bundleInfo;
        }

        public UnityResource() {

        }

        #region public functions

        // this is used for environment prefabs as a way to swap an assetbundle that has only the active prefab,
        // to conserve memory and optimize, loading a new level resources
        public void ClearCache() {
            m_object = null;
        }

        public IEnumerator InternalQueueWaiting<T>() where T : UObject {
            yield return new WaitForEndOfFrame();

            if (m_object == null) {
                AsyncLoadResult<UObject> asyncLoadResult = AssetBundlesMgr.PreloadAssetBundleLocal<UObject>(m_assetGuid, m_bundleInfo);

                if (!asyncLoadResult.Failed) {
                    m_object = asyncLoadResult.uObject;

                    if (m_object == null) {
                        Debug.LogError("Couldn't load asset : " + m_bundleInfo.bundleName + " " + m_assetGuid);
                    }
                }
            }
        }

        #region serializer

        /// <summary>Serializes the resource as the named section, making it when reading.</summary>
        public static void SerializeUnityRef(DataSerializerBase _s, ref UnityResource _resource, string _name) {
            if (_resource == null && _s.IsReader) {
                _resource = new UnityResource();
            }
            _resource.SerializeSafe(_s, _name);
        }

        protected override void SerializeInternal(DataSerializerBase _s, object _customData = null) {

            _s.Serialize(ref m_assetGuid, "Guid");
            _s.Serialize(ref m_internalResource, "IsInternal");
            _s.Serialize(ref m_resourcePath, "ResourcePath");

            if (_s.IsReader) {
                m_bundleInfo = _customData as AssetBundleInfo;
            }
        }
        #endregion

        #endregion
    }
}
