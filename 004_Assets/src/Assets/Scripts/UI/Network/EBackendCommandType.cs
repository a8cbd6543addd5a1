namespace Assets.Scripts.UI.Network
{
    /// <summary>The kinds of command the screens put on the BackendCommandQueue.</summary>
    public enum EBackendCommandType
    {
        AcceptNewUserAgreement,
    }
}
