namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// CustomNative interface that contains all the Custom Native methods to be implemented per
    /// platform.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        // Calls the AssetClick function for the platform.
        void PerformClick(string assetName);

        // Calls RecordImpression for the platform.
        void RecordImpression();

        // Retrieves the TemplateId from the platform.
        string GetTemplateId();

        // Calls the GetImageByteArray on the platform.
        byte[] GetImageByteArray(string key);

        // Retrieves the available AssetNames on the platform.
        List<string> GetAvailableAssetNames();

        // Retrieves the Asset with the given key for the platform.
        string GetText(string key);
    }
}
