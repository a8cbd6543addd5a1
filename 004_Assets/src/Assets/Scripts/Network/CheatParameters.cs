/*
 * Five public parameter slots: two integers and three strings.
 */
namespace Assets.Scripts.Network
{
    public class CheatParameters
    {
        public int Param1;
        public int Param2;
        public string Param3;
        public string Param4;
        public string Param5;
    }
}
