namespace Assets.Scripts.Mission.Utilities
{
    /// <summary>
    /// Marks mission data that the Acier data serializer writes (see XmlHelpers)
    /// </summary>
    public interface IAcierDataSerializable
    {
    }
}
