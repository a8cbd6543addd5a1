/*
 * Exposes a cache of Unity components and inherits no other contract.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IUnityComponentCacheCarrier
    {
        UnityComponentCache UnityComponentCache { get; }
    }
}
