// Stand-in for NGUI's UISlider: a progress bar the player can drag (its value is set by the game or
// the host).
public class UISlider : UIProgressBar
{
}
