namespace SolraDor.Common.Tree
{
    /// <summary>
    /// Depth-first has value 0, so it is the default for an unset field.
    /// </summary>
    public enum eEumerationOrder
    {
        /*!< Retrieve the nodes in tree order */
        eDepthFirst,
        /*!< Retrieve the root followed by the nodes in the next depth of the tree */
        eBreadthFirst
    }
}
