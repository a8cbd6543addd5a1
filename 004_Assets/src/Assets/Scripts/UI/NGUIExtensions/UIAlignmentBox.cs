namespace Assets.Scripts.UI.NGUIExtensions
{
    using System.Collections.Generic;
    using UnityEngine;
    using Utils.Extensions;

    /// <summary>
    /// Layout is deferred. RepositionNow, DisplayedWidth and CreateChild only raise the flag that
    /// IsDirty reports. Realign, SetHeight and FocusChildTheInnerWay reposition at once.
    /// </summary>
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

        /// <summary>
        /// Any assignment requests a reposition, even assigning false.
        /// </summary>
        public bool RepositionNow { set { m_reposition = true; } }

        public bool IsDirty { get { return m_reposition; } }

        /// <summary>The width the box shows of its children (0 hides them); setting it lines them up again.</summary>
        public float DisplayedWidth
        {
            get { return m_displayedWidth; }
            // A reposition is requested even when the width does not change.
            set
            {
                m_displayedWidth = value;
                m_reposition = true;
            }
        }

        private float m_displayedWidth;

        /// <summary>Adds an instance of the prefab as a child of the box; the box repositions its children.</summary>
        public GameObject CreateChild(GameObject _prefab)
        {
            // This only flags the reposition. The new child, parented to this box's GameObject, is
            // laid out on a later pass.
            m_reposition = true;
            return NGUITools.AddChild(gameObject, _prefab);
        }

        /// <summary>Brings the children back in line around the given child.</summary>
        public void FocusChildTheInnerWay(Transform _child)
        {
            // _child does not affect the result: the whole box is repositioned.
            Reposition();
        }

        /// <summary>Lines the children up again.</summary>
        public void Realign()
        {
            Reposition();
        }

        /// <summary>Gives the box's widget the height and lines the children up again.</summary>
        public void SetHeight(int _height)
        {
            UIWidget widget = GetComponent<UIWidget>();
            // A box without its own UIWidget skips the height but is still repositioned.
            if (widget != null)
            {
                widget.height = _height;
            }
            Reposition();
        }

        /// <summary>The alignment boxes under this one that are shown.</summary>
        public List< UIAlignmentBox > VisibleAlignmentBoxes
        {
            get
            {
                List< UIAlignmentBox > boxes = new List< UIAlignmentBox >();
                // With false, inactive GameObjects are skipped. The search includes this
                // GameObject and nested boxes at any depth, which is why the box itself is
                // filtered out.
                foreach (UIAlignmentBox box in GetComponentsInChildren< UIAlignmentBox >(false))
                {
                    if (box != this)
                    {
                        boxes.Add(box);
                    }
                }
                return boxes;
            }
        }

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
