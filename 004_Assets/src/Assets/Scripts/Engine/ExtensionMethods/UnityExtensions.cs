using UnityEngine;

using System;
using SharedBaseLib.System.Extensions;

namespace Assets.Scripts.Engine.ExtensionMethods
{
    public static class UnityExtensions
    {
        #region Public

        /// <summary>
        /// Assigns the child to its new parent.
        /// </summary>
        /// <remarks>
        /// NOTE This method assumes that the child gameobject is already inside the same scene or 
        /// prefab than the parent gameobject.
        /// </remarks>
        /// <param name="_child">The child to attach to the specified parent.</param>
        /// <param name="_parent">The parent to attach to the child.</param>
        public static void ParentTo(this Transform _child, Transform _parent)
        {
            _child.parent = _parent;            
            _child.position = _parent.transform.position;
            _child.rotation = _parent.transform.rotation;
        }

        /// <summary>
        /// Assigns the child to its new parent.
        /// </summary>
        public static void ParentTo(this GameObject _child, Transform _parent)
        {
            _child.transform.ParentTo(_parent);
        }

        /// <summary>
        /// Assigns the child to its new parent.
        /// </summary>
        public static void ParentTo(this GameObject _child, GameObject _parent)
        {
            _child.transform.ParentTo(_parent.transform);
        }

        public static void ParentTo(this GameObject _child, Component _parent)
        {
            _child.transform.ParentTo(_parent.transform);
        }
        public static void ParentTo(this Transform _child, GameObject _parent)
        {
            _child.ParentTo(_parent.transform);
        }
        public static void ParentTo(this Transform _child, Component _parent)
        {
            _child.ParentTo(_parent.transform);
        }

        public static void DestroyAuto(this UnityEngine.Object _object)
        {
#if UNITY_EDITOR
            if (Application.isPlaying)
            {
                UnityEngine.Object.Destroy(_object);
            }
            else
            {
                UnityEngine.Object.DestroyImmediate(_object);
            }
#else
            UnityEngine.Object.Destroy(_object);
#endif
        }

        #endregion
    }
}
