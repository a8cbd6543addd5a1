/*
 * Component holding a tag name string, a target Transform, a UILayoutManager reference and a
 * float, with lifecycle hooks and device-layout callbacks.
 */
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.ScreenManager;
using System;
using UnityEngine;

namespace Assets.Scripts.UI.Utils.Layout
{
    /// <summary>
    /// ExecuteInEditMode makes Awake, OnEnable and OnDisable run in the editor too, so work done
    /// there touches scenes being edited.
    /// </summary>
    [ExecuteInEditMode]
    public class UIGameObjectLayoutUpdate : MonoBehaviour
    {
        [SerializeField]
        private String m_tagNameId;

        [SerializeField]
        private Transform m_transform;

        [SerializeField]
        private UILayoutManager m_uiRefLayoutManager;

        private Single m_originalScale;

        /// <summary>
        /// Write-only: callers can set the tag name id but not read it back.
        /// </summary>
        public String TagNameId
        {
            set
            {
            }
        }

        private void Awake()
        {
        }

        private void OnStart()
        {
        }

        private void OnEnable()
        {
        }

        private void OnDisable()
        {
        }

        private void OnDeviceLayoutChanged()
        {
        }

        private void UpdateDeviceLayout()
        {
        }
    }
}
