using UnityEngine;

namespace GoogleMobileAds.Api
{
    // Called when custom in-app purchase is received.
    public interface ICustomInAppPurchase
    {
        // Returns the product ID of the in-app purchase which is received.
        string ProductId { get; }

        // After receiving in-app custom purchase event, once the purchase
        // is resolved, it should be recorded by the app developer using this
        // method to prevent duplicate purchase events.
        void RecordResolution(PurchaseResolutionType resolution);
    }

    // Can be implemented by a Unity game to receive and handle custom in-app purchase messages.
    public interface ICustomInAppPurchaseProcessor
    {
        // Called when the game receives a custom in-app purchase.
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    // Can be implemented by a Unity game to receive and handle default in-app purchase messages.
    public interface IDefaultInAppPurchaseProcessor
    {
        // Called when the game receives a default in-app purchase.
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        // Returns whether or not an in-app purchase is valid.
        bool IsValidPurchase(string sku);

        // The Android PublicKey assigned to the application
        string AndroidPublicKey { get; }
    }

    // Called when in-app purchase default results are received.
    public interface IInAppPurchaseResult
    {
        // Returns the product ID of the in-app purchase.
        string ProductId { get; }

        // After receiving in-app default purchase event and once the purchase
        // is resolved, it should be recorded by the app developer using this
        // method to prevent duplicate purchase events.
        void FinishPurchase();
    }
}
