/*
 * Shows a shop button while the panel is enabled and connects its purchases to Unity IAP. The shop
 * passes its exchanges to InitializePurchasing, which registers them as consumable products.
 * OnInitialized stores the controller in Google_Gran, and ProcessPurchases looks products up there
 * before starting a purchase. Every purchase result is reported Complete at once.
 */
using System;
using System.Collections.Generic;
using granmonster;
using UnityEngine;
using UnityEngine.Purchasing;

public class NoCoinPannel : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Set by ProcessPurchases just before a purchase starts.
    /// </summary>
    private GrancoinShopManager.Exchange m_purchasingProductData;
    private string m_payload;
    public string GranmonsterGameKey = "YOUR_GRANMONSTER_GAME_KEY";

    public Transform buttonParent;
    public Transform widgetParent;

    void OnEnable()
    {
        GranmonsterShopButton.Initialize(GranmonsterGameKey, //필수 입력
                                           new Orientation(Orientation.Type.LandscapeLeft),
                                           widgetParent, // 필수 입력. 위젯이 출력될 부모 RectTransform. null로 입력할 경우, 최상위 캔버스에 출력됨.
                                           this, this.InitializePurchasing, this.ProcessPurchases, this.OnShopOpen, this.OnShopClose); //구매를 사용하려면 필수 입력
        GranmonsterShopButton.Show(buttonParent, new Vector3(250.0f, 180.0f + 440.0f, 0.0f)); // 필수 입력. 버튼이 출력될 부모 RectTransform
    }

    public void InitializePurchasing(List<GrancoinShopManager.Exchange> exchanges)
    {
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        foreach (var exchange in exchanges)
        {
            builder.AddProduct(exchange.ExchangeKey, ProductType.Consumable);
        }
        // Initialization runs asynchronously and reports back to this listener through
        // OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }

    public void ProcessPurchases(GrancoinShopManager.Exchange exchange, string payload)
    {
        // Relies on OnInitialized having stored the controller first.
        Product product = Google_Gran.m_StoreController.products.WithID(exchange.ExchangeKey);

        // An unknown or unavailable product, or a null payload, ends the call with a log line and
        // no purchase.
        if (product == null || !(product.availableToPurchase)) {
            granmonster.Utility.DebugLog(ToString() + "/ProcessPurchase/Not purchasing product, either is not found or is not available for purchase.");
            return;
        }

        if (payload == null) {
            granmonster.Utility.DebugLog(ToString() + "/ProcessPurchase/Invalid payload.");
            return;
        }

        m_purchasingProductData = exchange;
        m_payload = payload;
        Google_Gran.m_StoreController.InitiatePurchase(product);
    }

    public void OnShopOpen()
    {
    }

    public void OnShopClose()
    {
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // Returning Complete tells Unity IAP not to keep the purchase pending.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Google_Gran.m_StoreController = controller;
    }
}
