/*
 * Component around a TextMesh with a per-line character limit, a line offset and a minimum line
 * height; heights are kept between frames.
 */
using UnityEngine;

public class TextMeshHelper : MonoBehaviour
{
    public TextMesh TextMeshDisplay;

    public int MaxCharPerLine;
    public float OffsetPerLine;
    public float MinLineHeight;

    private float m_oldCartesianHeight;
    private float m_oldBoundsHeight;

    public void SetText(string _text)
    {
    }

    public void Update()
    {
    }
}
