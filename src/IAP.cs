/*
 * Sells seven consumable jewel packs through Unity IAP and adds the pack's count to Income.Jewels
 * once a purchase is processed. Start registers the products and initializes purchasing, but only
 * while the static StoreController is still null. OnInitialized then stores the controller and
 * each pack's localized price string. The Buy methods go through BuyProductID, which needs that
 * controller, and the store answers through ProcessPurchase or OnPurchaseFailed. The controller
 * and prices are static, so they outlive this object and stay set when the scene is rebuilt.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Sells the jewel packs through Unity IAP. The price strings come from the store's product data,
/// and a completed purchase adds the pack's jewels to Income.Jewels.
/// </summary>
public class IAP : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Points at the most recently started IAP.
    /// </summary>
    public static IAP Instance;
    private static IStoreController StoreController;

    public static string Product100Jewels = "jewels100";
    public static string Product250Jewels = "jewels250";
    public static string Product500Jewels = "jewels500";
    public static string Product1000Jewels = "jewels1000";
    public static string Product2500Jewels = "jewels2500";
    public static string Product5000Jewels = "jewels5000";
    public static string Product10000Jewels = "jewels10000";

    /// <summary>
    /// These price strings stay null until OnInitialized has run.
    /// </summary>
    public static string Product100JewelsPrice;
    public static string Product250JewelsPrice;
    public static string Product500JewelsPrice;
    public static string Product1000JewelsPrice;
    public static string Product2500JewelsPrice;
    public static string Product5000JewelsPrice;
    public static string Product10000JewelsPrice;

    void Start()
    {
        Instance = this;

        // When an earlier IAP already stored a controller, a new instance skips initialization and
        // reuses that controller.
        if (StoreController == null)
        {
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
            builder.AddProduct(Product100Jewels, ProductType.Consumable);
            builder.AddProduct(Product250Jewels, ProductType.Consumable);
            builder.AddProduct(Product500Jewels, ProductType.Consumable);
            builder.AddProduct(Product1000Jewels, ProductType.Consumable);
            builder.AddProduct(Product2500Jewels, ProductType.Consumable);
            builder.AddProduct(Product5000Jewels, ProductType.Consumable);
            builder.AddProduct(Product10000Jewels, ProductType.Consumable);
            UnityPurchasing.Initialize(this, builder);
        }
    }

    public void Buy100Jewels() { BuyProductID(Product100Jewels); }
    public void Buy250Jewels() { BuyProductID(Product250Jewels); }
    public void Buy500Jewels() { BuyProductID(Product500Jewels); }
    public void Buy1000Jewels() { BuyProductID(Product1000Jewels); }
    public void Buy2500Jewels() { BuyProductID(Product2500Jewels); }
    public void Buy5000Jewels() { BuyProductID(Product5000Jewels); }
    public void Buy10000Jewels() { BuyProductID(Product10000Jewels); }

    void BuyProductID(string productId)
    {
        // A purchase requested before initialization finishes is only logged, and the store is
        // never asked.
        if (StoreController == null)
        {
            Debug.Log("Purchase failed: the store is not ready.");
            return;
        }

        Product product = StoreController.products.WithID(productId);
        // WithID gives null for an id the store does not know. A known product can still be
        // unavailable, and in both cases the purchase is only logged.
        if (product != null && product.availableToPurchase)
        {
            StoreController.InitiatePurchase(product);
        }
        else
        {
            Debug.Log("Purchase failed: " + productId + " is not available.");
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        StoreController = controller;
        Product100JewelsPrice = controller.products.WithID(Product100Jewels).metadata.localizedPriceString;
        Product250JewelsPrice = controller.products.WithID(Product250Jewels).metadata.localizedPriceString;
        Product500JewelsPrice = controller.products.WithID(Product500Jewels).metadata.localizedPriceString;
        Product1000JewelsPrice = controller.products.WithID(Product1000Jewels).metadata.localizedPriceString;
        Product2500JewelsPrice = controller.products.WithID(Product2500Jewels).metadata.localizedPriceString;
        Product5000JewelsPrice = controller.products.WithID(Product5000Jewels).metadata.localizedPriceString;
        Product10000JewelsPrice = controller.products.WithID(Product10000Jewels).metadata.localizedPriceString;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("Store initialisation failed: " + error);
    }

    /// <summary>
    /// Matches the id by exact, case-sensitive comparison; for example, jewels500 adds 500. An id
    /// that matches none of the seven adds nothing but is still reported Complete.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        string id = args.purchasedProduct.definition.id;

        if (String.Equals(id, Product100Jewels, StringComparison.Ordinal))
        {
            Income.Jewels += 100;
        }
        else if (String.Equals(id, Product250Jewels, StringComparison.Ordinal))
        {
            Income.Jewels += 250;
        }
        else if (String.Equals(id, Product500Jewels, StringComparison.Ordinal))
        {
            Income.Jewels += 500;
        }
        else if (String.Equals(id, Product1000Jewels, StringComparison.Ordinal))
        {
            Income.Jewels += 1000;
        }
        else if (String.Equals(id, Product2500Jewels, StringComparison.Ordinal))
        {
            Income.Jewels += 2500;
        }
        else if (String.Equals(id, Product5000Jewels, StringComparison.Ordinal))
        {
            Income.Jewels += 5000;
        }
        else if (String.Equals(id, Product10000Jewels, StringComparison.Ordinal))
        {
            Income.Jewels += 10000;
        }

        // Complete tells Unity IAP that the consumable has been delivered, so it is not passed to
        // ProcessPurchase again.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log("Purchase of " + product.definition.id + " failed: " + failureReason);
    }
}
