/*
 * Projectile flight paths, explicitly int-backed, starting at Linear = 0.
 */
namespace Assets.Scripts.Mission.Logic
{
	public enum EProjectileFlightType : int
	{
        Linear = 0,
        Parabolic,
        StickyBombFront,
        StickyBombBack,
        Deploy
	}
}
