using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Definitions
{
    /// <summary>
    /// Serializes the fields of a definition in the order they are written, each as the next unnamed value.
    /// </summary>
    public class DefinitionSerializer
    {
        public void Serialize<T>(DataSerializerBase _s, ref T _value)
        {
            _s.Serialize(ref _value);
        }
    }
}
