using System;

namespace GoogleMobileAds.Api
{
    // Enum representing the user's gender.
    public enum Gender
    {
        // The user's gender is not specified.
        Unknown,

        // Indicates that the user is male.
        Male,

        // Indicates that the user is female.
        Female
    };

    // Enum representing the type of in-app purchases.
    public enum PurchaseResolutionType
    {
        // Indicates that there was a fulfillment failure, and the user should be
        // prompted to again complete purchase.
        Failure,

        // Indicates that an attempt to purchase a specific product has succeeded;
        // the records of the transaction can be stored.
        Success,

        // Indicates that the purchase was cancelled.
        Cancelled,

        // Indicates that the product being purchased is invalid.
        InvalidProduct,
    }
}
