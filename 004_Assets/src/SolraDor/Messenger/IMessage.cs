namespace SolraDor.Messenger
{
    /// <summary>
    /// A message the <see cref="Messenger"/> broadcasts to the listeners of its type.
    /// </summary>
    public interface IMessage
    {
    }
}
