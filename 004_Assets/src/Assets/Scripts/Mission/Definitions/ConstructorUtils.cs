namespace Assets.Scripts.Mission.Definitions
{
    /// <summary>
    /// Construction helpers of the definitions.
    /// </summary>
    public static class ConstructorUtils
    {
        /// <summary>
        /// The definition of type <typeparamref name="T"/> the given definition complements (its parent). Definitions here are read whole
        /// from their data, not built on a parent definition, so there is none.
        /// </summary>
        public static T Find<T>(Data.IDefinition _definition) where T : class
        {
            return null;
        }
    }
}
