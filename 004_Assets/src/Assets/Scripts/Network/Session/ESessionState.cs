/*
 * Session states: created, token loaded, opening, open, closed, or closed after a failed login.
 */
namespace Assets.Scripts.Network.Session
{
	public enum ESessionState
	{
		SessionStateCreated,
		SesssionStateCreatedTokenLoaded,
		SessionStateOpening,
		SessionStateClosedLoginFailed,
		SessionStateOpen,
		SessionStateClosed
	}
}
