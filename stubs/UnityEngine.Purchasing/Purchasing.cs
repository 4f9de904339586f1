// Stand-in for Unity IAP (UnityEngine.Purchasing): an app store that answers unpaid; no receipts, purchases fail, unless a test's own call says otherwise.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum PurchaseFailureReason { ProductUnavailable, PaymentDeclined }
    public enum InitializationFailureReason { NoProductsAvailable }

    public static class AppleAppStore { public const string Name = "AppleAppStore"; }
    public static class GooglePlay { public const string Name = "GooglePlay"; }

    /// <summary>Store-specific ids of one product, keyed by store name.</summary>
    public class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        readonly Dictionary<string, string> byStore = new Dictionary<string, string>();

        public void Add(string id, string storeName) { byStore[storeName] = id; }

        public string ForStore(string storeName)
        {
            string id;
            return byStore.TryGetValue(storeName, out id) ? id : null;
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() { return byStore.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class StandardPurchasingModule
    {
        static readonly StandardPurchasingModule instance = new StandardPurchasingModule();

        public static StandardPurchasingModule Instance() { return instance; }

        /// <summary>The store of the platform the game runs on.</summary>
        public string storeName
        {
            get
            {
                var p = Application.platform;
                return p == RuntimePlatform.IPhonePlayer || p == RuntimePlatform.OSXPlayer ? AppleAppStore.Name : GooglePlay.Name;
            }
        }
    }

    public class ProductDefinition
    {
        public string id { get; internal set; }
        public string storeSpecificId { get; internal set; }
        public ProductType type { get; internal set; }
    }

    public class Product
    {
        public ProductDefinition definition { get; internal set; }
        /// <summary>
        /// This is always true here. In Unity IAP it is false for a product the store did not
        /// offer.
        /// </summary>
        public bool availableToPurchase { get { return true; } }
        public bool hasReceipt { get; internal set; }
    }

    public class ProductCollection
    {
        readonly List<Product> list;

        internal ProductCollection(List<Product> list) { this.list = list; }

        public Product[] all { get { return list.ToArray(); } }

        public Product WithID(string id) { return list.FirstOrDefault(p => p.definition.id == id); }
    }

    public class ConfigurationBuilder
    {
        public readonly StandardPurchasingModule module;
        public readonly List<ProductDefinition> products = new List<ProductDefinition>();

        ConfigurationBuilder(StandardPurchasingModule module) { this.module = module; }

        public static ConfigurationBuilder Instance(StandardPurchasingModule module) { return new ConfigurationBuilder(module); }

        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            string specific = storeIDs == null ? null : storeIDs.ForStore(module.storeName);
            products.RemoveAll(p => p.id == id);
            products.Add(new ProductDefinition { id = id, storeSpecificId = specific ?? id, type = type });
            return this;
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; internal set; }
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason reason);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>();
    }

    public interface IAppleExtensions
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public static class UnityPurchasing
    {
        /// <summary>Answers the listener on the next frame, after every Start in the scene has run.</summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Debug.Log("UnityPurchasing: Initialize with " + builder.products.Count + " products");
            var defs = builder.products.ToList();
            FrameDriver.AddTicker(() =>
            {
                if (defs.Count == 0)
                {
                    Debug.Log("UnityPurchasing: no products, initialize failed");
                    listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                    return false;
                }
                var store = new Store(listener, defs);
                Debug.Log("UnityPurchasing: initialized");
                listener.OnInitialized(store, store);
                return false;
            });
        }
    }

    /// <summary>The store one Initialize hands out: controller and extensions (Apple restore) in one.</summary>
    class Store : IStoreController, IExtensionProvider, IAppleExtensions
    {
        readonly IStoreListener listener;

        public ProductCollection products { get; private set; }

        public Store(IStoreListener listener, List<ProductDefinition> defs)
        {
            this.listener = listener;
            products = new ProductCollection(defs.Select(d => new Product
            {
                definition = d,
                hasReceipt = StoreStandIn.receipts.Contains(d.id)
            }).ToList());
        }

        public void InitiatePurchase(Product product)
        {
            if (product == null || !products.all.Contains(product))
            {
                Debug.Log("Store: InitiatePurchase of a product this store does not sell");
                listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable);
                return;
            }
            string id = product.definition.id;
            StoreStandIn.attempted.Add(id);
            if (!StoreStandIn.payNext)
            {
                Debug.Log("Store: purchase of '" + id + "' unpaid, payment declined");
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                return;
            }
            StoreStandIn.payNext = false;
            StoreStandIn.paid.Add(id);
            if (product.definition.type == ProductType.NonConsumable)
            {
                product.hasReceipt = true;
                StoreStandIn.receipts.Add(id);
            }
            Debug.Log("Store: purchase of '" + id + "' paid (test hook)");
            // A Pending answer is only logged here and nothing more is done with it. Unity IAP
            // keeps such a transaction open and hands it to ProcessPurchase again on a later
            // initialization, until it is confirmed.
            var result = listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
            Debug.Log("Store: ProcessPurchase of '" + id + "' answered " + result);
        }

        public T GetExtension<T>()
        {
            Debug.Log("Store: GetExtension<" + typeof(T).Name + ">");
            return this is T ext ? ext : default(T);
        }

        public void RestoreTransactions(Action<bool> callback)
        {
            Debug.Log("Store: RestoreTransactions");
            foreach (var p in products.all.Where(p => p.hasReceipt && p.definition.type == ProductType.NonConsumable))
                listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = p });
            if (callback != null) callback(true);
        }
    }

    /// <summary>
    /// Test hooks of the store stand-in. Nothing in the stand-in calls PayNextPurchase or GrantReceipt;
    /// only a test may, so the game never gets anything paid on its own.
    /// </summary>
    public static class StoreStandIn
    {
        internal static bool payNext;
        internal static readonly HashSet<string> receipts = new HashSet<string>();
        internal static readonly List<string> attempted = new List<string>();
        internal static readonly List<string> paid = new List<string>();

        /// <summary>The next InitiatePurchase is paid (calls ProcessPurchase) instead of declined; once.</summary>
        public static void PayNextPurchase() { payNext = true; }

        /// <summary>The product reports hasReceipt from the next Initialize on.</summary>
        public static void GrantReceipt(string productId) { receipts.Add(productId); }

        /// <summary>Forgets receipts, the pending payment and the purchase lists (between tests).</summary>
        public static void Reset() { payNext = false; receipts.Clear(); attempted.Clear(); paid.Clear(); }

        public static bool NextPurchaseWillBePaid { get { return payNext; } }
        /// <summary>Products with a receipt (granted by a test, or a paid non-consumable).</summary>
        public static IReadOnlyCollection<string> Receipts { get { return receipts; } }
        /// <summary>Product ids of every InitiatePurchase on a product the store sells, in order.</summary>
        public static IReadOnlyList<string> PurchasesAttempted { get { return attempted; } }
        /// <summary>Product ids of the purchases that were paid, in order.</summary>
        public static IReadOnlyList<string> PurchasesPaid { get { return paid; } }
    }
}
