// Stand-in for NGUI's UIScrollBar: a slider that shows and moves the visible part of a scroll view.
public class UIScrollBar : UISlider
{
}
