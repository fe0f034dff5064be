// Stand-in for Unity IAP (billing). One store for the app, which answers unpaid: a purchase ends
// in OnPurchaseFailed, unless a test sets AppStore.Current.Pays; restoring finds nothing bought.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }

    public enum PurchaseProcessingResult { Complete, Pending }

    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public enum PurchaseFailureReason { PurchasingUnavailable, ProductUnavailable, PaymentDeclined, UserCancelled, Unknown }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreExtension
    {
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IPurchasingModule
    {
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    // Product ids by store name.
    public class IDs : IEnumerable
    {
        readonly Dictionary<string, string> byStore = new Dictionary<string, string>();

        public void Add(string id, params string[] stores)
        {
            foreach (string store in stores)
                byStore[store] = id;
        }

        public IEnumerator GetEnumerator() { return byStore.GetEnumerator(); }
    }

    public class ProductDefinition
    {
        public string id { get; internal set; }
        public ProductType type { get; internal set; }
    }

    public class Product
    {
        public ProductDefinition definition { get; internal set; }
        public bool availableToPurchase { get; internal set; }
    }

    public class ProductCollection
    {
        internal readonly Dictionary<string, Product> byId = new Dictionary<string, Product>();

        public Product WithID(string id) { return byId.TryGetValue(id, out Product p) ? p : null; }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; internal set; }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

        /// <summary>
        /// The modules are ignored, and every builder starts empty.
        /// </summary>
        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type) { return AddProduct(id, type, null); }

        /// <summary>
        /// storeIDs is ignored in this stub, so a product keeps its own id on every store.
        /// </summary>
        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            products.Add(new ProductDefinition { id = id, type = type });
            return this;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>
        /// Unlike Unity IAP, which initialises asynchronously, this stub calls OnInitialized before
        /// returning and marks every added product as available to purchase.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            AppStore store = AppStore.Current;
            foreach (ProductDefinition d in builder.products)
            {
                store.products.byId[d.id] = new Product { definition = d, availableToPurchase = true };
                store.listeners[d.id] = listener;
            }
            listener.OnInitialized(store, store);
        }
    }

    /// <summary>The app's store. It is not a Unity IAP type.</summary>
    public class AppStore : IStoreController, IExtensionProvider, IAppleExtensions
    {
        public static AppStore Current = new AppStore();

        /// <summary>Only a test sets this; then a purchase is paid.</summary>
        public bool Pays;

        internal readonly Dictionary<string, IStoreListener> listeners = new Dictionary<string, IStoreListener>();

        public ProductCollection products { get; } = new ProductCollection();

        public void InitiatePurchase(Product product)
        {
            IStoreListener listener = listeners[product.definition.id];
            if (Pays)
            {
                Debug.Log("billing: " + product.definition.id + " paid");
                listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
                return;
            }
            Debug.Log("billing: " + product.definition.id + " declined");
            listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
        }

        /// <summary>
        /// Any extension type is answered by this store, whatever the platform.
        /// </summary>
        public T GetExtension<T>() where T : IStoreExtension { return (T)(object)this; }

        /// <summary>
        /// Restoring here always reports success at once and never calls ProcessPurchase.
        /// </summary>
        public void RestoreTransactions(Action<bool> callback)
        {
            Debug.Log("billing: restore found nothing bought");
            callback(true);
        }
    }
}
