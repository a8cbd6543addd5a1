// Stand-in for NGUI's UIInput: a text field; while selected it takes the text UICamera.Type sends
// (OnInput), shows it in its label, runs onChange, and onSubmit on a line break.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    /// <summary>The input whose delegates are running.</summary>
    public static UIInput current;

    public UILabel label;
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [HideInInspector] [SerializeField] protected string mValue;
    [HideInInspector] [SerializeField] protected string mDefaultText = "";
    [System.NonSerialized] protected bool mSelected;

    public string value
    {
        get { return mValue ?? ""; }
        set
        {
            value = value ?? "";
            if (mValue == value)
            {
                return;
            }
            mValue = value;
            UpdateLabel();
            Run(onChange);
        }
    }

    public bool isSelected
    {
        get { return mSelected; }
        set
        {
            if (value)
            {
                UICamera.SetSelection(gameObject);
            }
            else if (UICamera.IsSelected(gameObject))
            {
                UICamera.SetSelection(null);
            }
        }
    }

    /// <summary>Runs the onSubmit delegates.</summary>
    public void Submit()
    {
        Run(onSubmit);
    }

    protected virtual void OnSelect(bool isSelected)
    {
        mSelected = isSelected;
    }

    protected virtual void OnInput(string text)
    {
        if (!mSelected || !enabled)
        {
            return;
        }
        string current = value;
        foreach (char c in text)
        {
            if (c == '\b')
            {
                current = current.Length > 0 ? current.Substring(0, current.Length - 1) : current;
            }
            else if (c == '\n' || c == '\r')
            {
                value = current;
                Submit();
                current = value;
            }
            else
            {
                current += c;
            }
        }
        value = current;
    }

    private void UpdateLabel()
    {
        if (label != null)
        {
            // An empty value shows the default text here even while the field is selected, whereas
            // NGUI's UIInput shows nothing then and also handles password masking and the caret.
            label.text = string.IsNullOrEmpty(mValue) ? mDefaultText : mValue;
        }
    }

    private void Run(List<EventDelegate> delegates)
    {
        UIInput before = current;
        current = this;
        EventDelegate.Execute(delegates);
        current = before;
    }
}
