namespace Assets.Scripts.UI.NGUIExtensions
{
    using System.Collections.Generic;
    using UnityEngine;
    using Utils.Extensions;

    [AddComponentMenu("NGUI/Interaction/Alignment Box")]
    public class UIAlignmentBox : UIWidgetContainer
    {
        public enum EAlignment
        {
            Horizontal,
            Vertical
        }

        public EAlignment Alignment = EAlignment.Horizontal;
        public bool StrechWidget;
        public bool StartAndEndWithPadding;
        public bool Sorted;
        private bool m_reposition;
        private bool m_initDone;
        public List< EventDelegate > OnReposition;
        private readonly List< Transform > m_children;

        public Vector2 Size { get; private set; }

        public bool RepositionNow { set { m_reposition = true; } }

        [ContextMenu("Execute")]
        public void Reposition()
        {

        }

        private void Init()
        {

        }

        private void Start()
        {

        }

        private void OnDestroy()
        {

        }

        private void Update()
        {

        }

        private void RepositionChildren(List < Transform > _children)
        {

        }

        private void LateUpdate()
        {

        }
    }
}
