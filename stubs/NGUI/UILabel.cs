// Stand-in for NGUI's UILabel: keeps its text, font size and effect; nothing is drawn. This game's
// modified NGUI added SetText and the SpecialTags its localisation fills in.
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Effect
    {
        None,
        Shadow,
        Outline,
        Outline8,
    }

    /// <summary>Tags of texts that the game fills in itself (this game's NGUI).</summary>
    public enum SpecialTags
    {
        ClearTime,
    }

    [HideInInspector] [SerializeField] private string mText = "";
    [HideInInspector] [SerializeField] private int mFontSize = 16;
    [HideInInspector] [SerializeField] private Effect mEffectStyle = Effect.None;
    [HideInInspector] [SerializeField] private Color mEffectColor = Color.black;
    [HideInInspector] [SerializeField] private int mMaxLineCount = 0;

    public string text
    {
        get { return mText; }
        set
        {
            value = value ?? "";
            if (mText != value)
            {
                mText = value;
                MarkAsChanged();
            }
        }
    }

    public int fontSize
    {
        get { return mFontSize; }
        set { mFontSize = Mathf.Clamp(value, 0, 256); }
    }

    public Effect effectStyle
    {
        get { return mEffectStyle; }
        set { mEffectStyle = value; }
    }

    public Color effectColor
    {
        get { return mEffectColor; }
        set { mEffectColor = value; }
    }

    /// <summary>The number of lines the text takes: its line breaks, within maxLineCount.</summary>
    public int numberOfLines
    {
        get
        {
            int lines = string.IsNullOrEmpty(mText) ? 0 : mText.Split('\n').Length;
            return mMaxLineCount > 0 ? Mathf.Min(lines, mMaxLineCount) : lines;
        }
    }

    /// <summary>Sets the text (this game's NGUI).</summary>
    public void SetText(string value)
    {
        text = value;
    }
}
