namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The client hooks into the call to validate AND record the a user's in-app purchase. The client
    /// can either always say it's valid, never say, it's valid, or actually check the purchase
    /// with the Google Play API, etc.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Checks to see if the purchase is a valid purchase. Make a network connection to Google
        /// Play in order to check validity. If this returns false the purchase is treated as 
        /// invalid, no further processing is done regardless of the return value of 
        /// ProcessCompletedIAPBilling.
        /// </summary>
        /// <param name="sku">Identifier of the product being purchased.</param>
        /// <returns>A bool describing if this is purchaser is legitimate (or not).</returns>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Attempt to fulfill the purchase. Called if the purchase was completed successfully and
        /// matched a product that we offered. Ads integration will handle calling the
        /// Finish method on the Result object.
        /// </summary>
        /// <param name="result">The IInAppBillingResult object that has the metadata about the
        /// completed purchase.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// The Android store public key, supplied by the implementer as a read-only property.
        /// </summary>
        string AndroidPublicKey { get; }
    }

    /// <summary>
    /// The Result from the IAB purchase. Provides metadata about the IAB purchase and its current
    /// state for googleads. Use the Finish method to say that you have fulfilled or processed the
    /// purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Identifies which purchased item this result belongs to, so fulfilment grants the
        /// matching product.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Marks the purchase as fulfilled, so grant the item before calling it.
        /// </summary>
        void FinishPurchase();
    }
}
