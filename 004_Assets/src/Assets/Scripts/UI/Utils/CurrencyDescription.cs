/*
 * Pairs an icon name string with the integer LocaKey for one currency.
 */
namespace Assets.Scripts.UI.Utils
{
    public class CurrencyDescription
    {
        public string IconName;

        public int LocaKey;
    }
}
