namespace Assets.Scripts.Network.Shop
{
    /// <summary>
    /// Prices of in-app products, as the native store answers them.
    /// </summary>
    public class ProductPricings
    {
    }
}
