namespace SolraDor.Acier {
    /// <summary>
    /// Describes the interaction type.
    /// </summary>
    public enum EInteractionType {
        /// <summary>
        /// No interactions.
        /// </summary>
        None,
        /// <summary>
        /// User can move only.
        /// </summary>
        Move,
        /// <summary>
        /// User can only tap mesh.
        /// </summary>
        TappedMesh,
        /// <summary>
        /// User can only tap arrow.
        /// </summary>
        Arrow,
        /// <summary>
        /// User can only tap hot spot.
        /// </summary>
        HotSpot,
        /// <summary>
        /// User can only tap an InteractableEntity.
        /// </summary>
        InteractableEntity,
        /// <summary>
        /// User double-tapped.
        /// </summary>
        DoubleClick
    }
}
