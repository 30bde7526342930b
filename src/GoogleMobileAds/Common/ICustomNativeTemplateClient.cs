namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// Reads the assets of a loaded custom native ad by name. The names from GetAvailableAssetNames
    /// are the keys for GetText and GetImageByteArray.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        // Template Id of the Custom Native format.
        string GetTemplateId();

        // Returns the image for a specific assetName as a byte array.
        byte[] GetImageByteArray(string key);

        // Returns a list of available asset name for the custom native ad.
        List<string> GetAvailableAssetNames();

        // Returns the text for a specific assetName as a string.
        string GetText(string key);

        // Performs a click on the specified asset in the client ad.
        void PerformClick(string assetName);

        // Records an impression on the specified client ad.
        void RecordImpression();
    }
}
