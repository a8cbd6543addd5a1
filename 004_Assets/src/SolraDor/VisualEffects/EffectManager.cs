using SharedBaseLib.Serialization;

namespace SolraDor.VisualEffects
{
    /// <summary> Plays the effect packages; the database's effect elements name its condition types </summary>
    public class EffectManager
    {
        /// <summary> Whether all or any of an element's conditions must hold </summary>
        public enum EConditionMode
        {
            All,
            Any
        }

        /// <summary> A condition of an effect element, kept in its own data section </summary>
        public class Condition : DataSerializableBase
        {
            protected override void SerializeInternal(DataSerializerBase _s, object _customData = null)
            {
            }
        }
    }
}
