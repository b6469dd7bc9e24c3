namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Simple interface for custom in app purchase, can be called
    /// via reflection if the user implements the interface dynamically
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Record the purchase and handle bookkeeping, as needed.
        /// </summary>
        /// <param name="purchase">The purchase which we should process.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
