namespace Assets.Scripts.UI.Behaviours
{
    /// <summary>
    /// Called with the horizontal distance of a drag.
    /// </summary>
    public delegate void DragHandler(float _delta);
}
