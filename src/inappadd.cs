/*
 * Sets up in-app purchasing for two non-consumable products and handles the store's callbacks.
 * Start stores the singleton and begins initialization; OnInitialized saves the controller and
 * extension provider into static fields on Google_Gran, and the other methods check those before
 * acting. addBuyproductID starts a purchase and records an object number in PlayerList. When the
 * store confirms, ProcessPurchase passes to Processpurchase, which sets PlayerList.GcoinBuyobj for
 * the playerobject product.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

public class inappadd : MonoBehaviour, IStoreListener
{
    public static inappadd Instance { set; get; }
    public const string noads = "noads";
    public const string playerobject = "playerobject";

    private static Action<bool> restoreCallback;

    // Use this for initialization
    void Start()
    {
        Instance = this;
        addInitializePurchasing();
    }

    public void addInitializePurchasing()
    {
        // Returns early once OnInitialized has stored both references, so repeated calls do not
        // initialize twice.
        if (addIsInitialized())
        {
            return;
        }   
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        // Both store entries map to the same id, so the product id is used unchanged on the App
        // Store and Google Play.
        builder.AddProduct(noads, ProductType.NonConsumable, new IDs
        {
            { noads, "AppleAppStore" },
            { noads, "GooglePlay" },
        });
        builder.AddProduct(playerobject, ProductType.NonConsumable, new IDs
        {
            { playerobject, "AppleAppStore" },
            { playerobject, "GooglePlay" },
        });

        // Initialization is asynchronous; the result arrives through OnInitialized or
        // OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }

    bool addIsInitialized()
    {
        return Google_Gran.m_StoreController != null && Google_Gran.m_StoreExtensionProvider != null;
    }

    public void addBuyproductID(string productid, int objnum)
    {
        if (addIsInitialized())
        {
            Product product = Google_Gran.m_StoreController.products.WithID(productid);
            // Unknown ids or unavailable products are ignored silently, leaving GcoinBuyobjNum
            // unchanged.
            if (product != null && product.availableToPurchase)
            {
                Google_Gran.m_StoreController.InitiatePurchase(product);
                // Records which object the pending purchase is for; it is set only when a purchase
                // was actually started.
                PlayerList.GcoinBuyobjNum = objnum;
            }
        }
    }

    public PurchaseProcessingResult Processpurchase(PurchaseEventArgs args)
    {
        switch (args.purchasedProduct.definition.id)
        {
            case playerobject:
                PlayerList.GcoinBuyobj = true;
                break;
        }
        // Complete tells the store the purchase is finished, so it is not delivered again.
        return PurchaseProcessingResult.Complete;
    }

    public void addRestorePurchases()
    {
        if (!addIsInitialized())
        {
            return;
        }
        // Restore is attempted only on iOS; other platforms do nothing here.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            var apple = Google_Gran.m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            apple.RestoreTransactions((result) => {
            });
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {        
        // Storing these two fields is what makes addIsInitialized return true.
        Google_Gran.m_StoreController = controller;
        Google_Gran.m_StoreExtensionProvider = extensions;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // For noads this only logs; the args are then passed to Processpurchase for every product.
        if (String.Equals(args.purchasedProduct.definition.id, noads, StringComparison.Ordinal))
        {
            Debug.Log("no ads");
        }
        
        return Processpurchase(args);
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
    }
}
