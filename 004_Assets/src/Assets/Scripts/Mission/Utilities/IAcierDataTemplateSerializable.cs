namespace Assets.Scripts.Mission.Utilities
{
    /// <summary>
    /// Marks mission data that is written as overrides of a template
    /// </summary>
    public interface IAcierDataTemplateSerializable
    {
    }
}
