using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Defines a client for interacting with a custom native template ad.
    internal interface ICustomNativeTemplateClient
    {
        // The template id specifies which template is used to render this ad.
        string GetTemplateId();

        // MUST only be called on available assets.
        byte[] GetImageByteArray(string key);

        // Returns the List of available asset names.
        List<string> GetAvailableAssetNames();

        // MUST only be called on available assets.
        string GetText(string key);

        // MUST only be called on available assets that have MUST_CALL or OPTIONAL_CALL MeasurementPolicy.
        void PerformClick(string assetName);

        // Records an impression with the Google Mobile Ads SDK.
        void RecordImpression();
    }
}
