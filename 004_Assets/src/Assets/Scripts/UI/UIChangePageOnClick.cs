/*
 * Base page-change button with inspector flags for direction, showing only when needed and hiding
 * on the last page. It has virtual move and Init methods for subclasses to override, and every
 * method body here is empty.
 */
using UnityEngine;

namespace Assets.Scripts.UI
{
    public class UIChangePageOnClickBase : MonoBehaviour
    {
        public enum EDirection
        {
            Next,
            Previous
        }

        public EDirection Direction;
        public bool       ShowOnlyIfNeeded;
        public bool       HideButtonIfOnLastPage;
        protected bool IsLooping;

        public bool Initialized { get; protected set; }

        private UIButton m_button;

        public virtual void MoveToNextPage()
        {}

        public virtual void MoveToPreviousPage()
        {}

        protected virtual void Init()
        {}

        protected void OnCurrentPageChanged(int _oldPage, int _newPage)
        {}

        private void Start()
        {}

        private void OnClick()
        {  }
    }
}
