namespace GoogleMobileAds.Api
{
    // Native ad types.
    public enum NativeAdType
    {
        // A native ad as a custom formatted Template.
        CustomTemplate
    }
}
