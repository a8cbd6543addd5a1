/*
 * SetData hands untyped popup data to Render, and the generic subclass casts it to its own data
 * type before calling the typed Render. Data of the wrong type casts to null, so the typed Render
 * then receives null.
 */
namespace Assets.Scripts.UI.Screens.Popup
{
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Unity adds a UIWidget automatically when this component is added to an object.
    /// </summary>
    [RequireComponent(typeof(UIWidget))]
    public abstract class PopUpContentView : MonoBehaviour
    {
        protected abstract void Render(PopUpContentData _data);

        public List<EventDelegate> onLayoutFinished;

        private UIWidget m_widget;
        
        public void SetData(PopUpContentData _data)
        {
            Render(_data);
        }

        public virtual void Purge()
        {
        }

        public virtual void UpdateLayout()
        {
        }
    }
    
    public abstract class PopUpContentView<T> : PopUpContentView where T : PopUpContentData 
    {
        protected sealed override void Render(PopUpContentData _data)
        {
            Render(_data as T);
        }

        protected abstract void Render(T _data);
    }
}
