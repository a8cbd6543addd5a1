namespace AcierProtocol
{
    /// <summary>
    /// HTTP status with which the game server rejects a request.
    /// </summary>
    public enum StatusCode
    {
        DUPLICATE_REQUEST = 409,
        LIMIT_EXCEEDED = 429,
        UNRECOVERABLE = 500,
        NOT_IMPLEMENTED = 501
    }
}
