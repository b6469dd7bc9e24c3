namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Members take implicit values 0 to 3 in declaration order. Inserting one shifts every member
    /// after it.
    /// </summary>
    public enum PurchaseResolutionType
    {
        // Indicates the purchase attempt made it to the app store but failed.
        Failure,
        // Indicates the purchase attempt made it to the app store and succeeded.
        Success,
        // Indicates the purchase attempt made it to the app store but the user cancelled it.
        Cancelled,
        // Indicates the purchase attempt did not make it to the appstore.
        // This likely means the purchase ID was invalid or mismatched with the app store API.
        InvalidProduct
    }
}
