/*
 * Empty abstract base that makes each event class an IMessage.
 */
namespace SolraDor.Messenger
{
    [System.Serializable]
    public abstract class Message : IMessage
    {   
    }
}
