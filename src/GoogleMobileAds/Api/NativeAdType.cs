namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum used to denote native ad formats.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Used to denote a custom native ad with template.
        /// </summary>
        CustomTemplate
    }
}
