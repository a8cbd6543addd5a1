/*
 * Parameterized crowd actions: set a fixed speed (0) or a random one (1).
 */
namespace Assets.Scripts.Crowd
{
    public enum EActionParameterizedType
    {
        Crowd_SetSpeed = 0,
        Crowd_SetRandomSpeed
    }
}
