namespace SharedDataLib.Mission
{
    /// <summary>
    /// A node of a template mission (EMissionType.Template_EMissionType), filled in when a mission is made from it.
    /// </summary>
    public interface IMissionTemplateData
    {
    }
}
