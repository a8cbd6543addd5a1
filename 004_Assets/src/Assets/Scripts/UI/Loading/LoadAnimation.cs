/*
 * Serializable description of one load animation: the widget prefab to show and the largest object
 * size it suits. DescendingOrder sorts definitions from the largest ObjectMaxSize to the smallest.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.UI.Loading
{
    [Serializable]
    public class LoadAnimationDefinition
    {
        public LoadAnimationDefinition()
        {
        }

        public LoadAnimationDefinition(UIWidget _object, float _size)
        {
            LoadAnimPrefab = _object;
            ObjectMaxSize = _size;
        }

        public UIWidget LoadAnimPrefab;
        public float ObjectMaxSize;

        public void Show()
        {
        }

        public void Hide()
        {
        }

        private void OnHideFinish()
        {
        }

        public class DescendingOrder : System.Collections.Generic.IComparer<LoadAnimationDefinition>
        {
            public int Compare(LoadAnimationDefinition _x, LoadAnimationDefinition _y)
            {
                // Comparing y with x reverses the usual order. Sizes 1, 3 and 2 sort to 3, 2, 1,
                // and equal sizes compare as 0.
                return _y.ObjectMaxSize.CompareTo(_x.ObjectMaxSize);
            }
        }
    }
}
