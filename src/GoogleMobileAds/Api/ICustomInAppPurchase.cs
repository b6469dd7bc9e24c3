namespace GoogleMobileAds.Api
{
    /// <summary>
    /// ProductId names the store item, and RecordResolution reports how that purchase attempt
    /// ended.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        string ProductId { get; }

        // Records the result of the attempted in-app purchase resolution - e.g.
        // the attempt made it to the app store and completed,
        // the attempt made it to the app store but failed or was cancelled,
        // or the attempt did not make it to the app store.
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
