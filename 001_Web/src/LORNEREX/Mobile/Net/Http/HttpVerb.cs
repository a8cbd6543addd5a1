/*
 * Lists the methods a request can use; DeferredHttpRequest sends each member's name as the HTTP
 * method.
 */
namespace LORNEREX.Mobile.Net.Http
{
    public enum HttpVerb
    {
        GET,
        POST,
        PUT,
        DELETE,
        HEAD
    }
}
