namespace SharedBaseLib.Serialization
{
    /// <summary>
    /// Base of the serializers that read or write <see cref="IDataSerializable"/> data.
    /// </summary>
    public abstract class DataSerializerBase
    {
        /// <summary>
        /// True when this serializer reads data into the objects, false when it writes them out.
        /// </summary>
        public abstract bool IsReader { get; }
    }
}
