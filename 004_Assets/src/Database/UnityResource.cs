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

        UnityResourceMetadata m_metadata = new UnityResourceMetadata();

        /// <summary>The id of the resource's asset (null without one).</summary>
        public GameID GameID {
            // An empty guid counts the same as a null one and gives GameID.Null.
            get { return string.IsNullOrEmpty(m_assetGuid) ? GameID.Null : new GameID(m_assetGuid); }
        }

        /// <summary>What the resource is made for (the era of the humanoids it fits).</summary>
        public UnityResourceMetadata Metadata {
            get { return m_metadata; }
        }

        #region public functions

        // this is used for environment prefabs as a way to swap an assetbundle that has only the active prefab,
        // to conserve memory and optimize, loading a new level resources
        public void ClearCache() {
            // Only drops the cached reference; the next GetObject loads the object again.
            m_object = null;
        }

        /// <summary>
        /// Loads at the end of the frame. An internal resource loads from Resources by path; any
        /// other loads from its bundle by guid. A failed or null load leaves m_object null, so a
        /// later call tries again.
        /// </summary>
        public IEnumerator InternalQueueWaiting<T>() where T : UObject {
            yield return new WaitForEndOfFrame();

            if (m_object == null && m_internalResource) {
                m_object = Resources.Load(m_resourcePath);
            }
            else if (m_object == null) {
                AsyncLoadResult<UObject> asyncLoadResult = AssetBundlesMgr.PreloadAssetBundleLocal<UObject>(m_assetGuid, m_bundleInfo);

                if (!asyncLoadResult.Failed) {
                    m_object = asyncLoadResult.uObject;

                    // The error is logged only when the bundle reported success but returned no
                    // object.
                    if (m_object == null) {
                        Debug.LogError("Couldn't load asset : " + m_bundleInfo.bundleName + " " + m_assetGuid);
                    }
                }
            }
        }

        /// <summary>True once the object of the resource is loaded.</summary>
        public bool IsLoaded() {
            return m_object != null;
        }

        /// <summary>The object of the resource, loaded on first use (from Resources when internal, else from its asset bundle); null when it cannot be loaded.</summary>
        public T GetObject<T>() where T : UObject {
            // A load that gives null is not cached, so every call retries it until one succeeds.
            if (m_object == null) {
                if (m_internalResource) {
                    m_object = Resources.Load(m_resourcePath);
                }
                else {
                    AsyncLoadResult<UObject> asyncLoadResult = AssetBundlesMgr.PreloadAssetBundleLocal<UObject>(m_assetGuid, m_bundleInfo);
                    if (!asyncLoadResult.Failed) {
                        m_object = asyncLoadResult.uObject;
                    }
                }
            }
            // When the object is not a T this returns null, but the object stays cached.
            return m_object as T;
        }

        /// <summary>The bounds of the loaded texture (its size in pixels); empty while none is loaded.</summary>
        public Bounds GetBounds() {
            Texture texture = m_object as Texture;
            // Example: a 256x128 texture gives bounds centred on the origin, size (256, 128, 0),
            // extents (128, 64, 0).
            return texture == null ? new Bounds() : new Bounds(Vector3.zero, new Vector3(texture.width, texture.height, 0f));
        }

        #region serializer

        /// <summary>Serializes the resource as the named section and returns it, made when reading.</summary>
        public static UnityResource SerializeUnityResource(DataSerializerBase _s, UnityResource _resource, string _name) {
            SerializeUnityRef(_s, ref _resource, _name);
            return _resource;
        }

        /// <summary>Serializes the resource as the named section, making it when reading.</summary>
        public static void SerializeUnityRef(DataSerializerBase _s, ref UnityResource _resource, string _name) {
            // Only a reader creates a missing resource; when writing, _resource must not be null.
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
                // The bundle info comes from _customData; anything that is not an AssetBundleInfo
                // leaves it null.
                m_bundleInfo = _customData as AssetBundleInfo;
            }
        }
        #endregion

        #endregion
    }
}
