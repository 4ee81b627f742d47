// Stand-in for Unity IAP (UnityEngine.Purchasing), a billing stand-in: it initialises with the products asked for and answers every purchase unpaid; only a test's own StandInStore call approves one.
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable }
    public enum FakeStoreUIMode { StandardUser }
    public enum PurchaseProcessingResult { Complete }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
    public enum PurchaseFailureReason { ExistingPurchasePending, ProductUnavailable, UserCancelled, PaymentDeclined }

    public interface IPurchasingModule { }
    public interface IStoreExtension { }
    public interface IStoreConfiguration { }

    public interface IMicrosoftConfiguration : IStoreConfiguration
    {
        bool useMockBillingSystem { get; set; }
    }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
        void RegisterPurchaseDeferredListener(Action<Product> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
    }

    // Receipts are JSON; text that does not parse gives null.
    public class MiniJson
    {
        public static object JsonDecode(string json)
        {
            return UnityEngine.UDP.Common.JsonValues.Decode(json);
        }
    }

    public class AppleAppStore
    {
        public const string Name = "AppleAppStore";
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public FakeStoreUIMode useFakeStoreUIMode { get; set; }

        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    // Store-specific ids; the stand-in store sells every product under its own id.
    public class IDs
    {
        /// <summary>
        /// The store ids are dropped here; Unity's IDs keeps them so a product can have another id
        /// on each store.
        /// </summary>
        public void Add(string id, params string[] stores)
        {
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly StandInController controller = new StandInController();

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder();
        }

        public T Configure<T>() where T : IStoreConfiguration
        {
            return (T)(object)controller;
        }

        /// <summary>
        /// The product type and store ids are ignored; Unity's builder keeps both in the product
        /// definition.
        /// </summary>
        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            controller.products.list.Add(new Product(new ProductDefinition(id)));
            return this;
        }
    }

    public class ProductDefinition
    {
        public string id { get; private set; }

        internal ProductDefinition(string id)
        {
            this.id = id;
        }
    }

    public class Product
    {
        public ProductDefinition definition { get; private set; }
        /// <summary>
        /// Always true in this stub; in Unity it is false for products the store did not offer.
        /// </summary>
        public bool availableToPurchase { get { return true; } }
        public string receipt { get; internal set; }

        internal Product(ProductDefinition definition)
        {
            this.definition = definition;
        }
    }

    public class ProductCollection
    {
        internal readonly List<Product> list = new List<Product>();

        public Product WithID(string id)
        {
            return list.Find(p => p.definition.id == id);
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; private set; }

        internal PurchaseEventArgs(Product product)
        {
            purchasedProduct = product;
        }
    }

    public static class UnityPurchasing
    {
        // Reports on a later frame: OnInitialized with the builder's products, or OnInitializeFailed when there are none.
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            StandInController controller = builder.controller;
            controller.listener = listener;
            EngineLoop.Post(() =>
            {
                if (controller.products.list.Count == 0)
                    listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                else
                    listener.OnInitialized(controller, controller);
            });
        }
    }

    /// <summary>
    /// The only way to make the billing stand-in approve: a test's own call before the purchase. One approval serves one purchase.
    /// </summary>
    public static class StandInStore
    {
        static string nextReceipt;
        static int transactions;

        // The next purchase reaches ProcessPurchase with receipt {"Store":"AppleAppStore","TransactionID":..,"Payload":payload}.
        public static void ApproveNextPurchase(string payload)
        {
            transactions++;
            nextReceipt = JsonSerializer.Serialize(new Dictionary<string, string>
            {
                { "Store", AppleAppStore.Name },
                { "TransactionID", "standin-" + transactions },
                { "Payload", payload },
            });
        }

        // The next purchase reaches ProcessPurchase with exactly this receipt text.
        public static void NextReceipt(string rawReceipt)
        {
            nextReceipt = rawReceipt;
        }

        internal static string TakeReceipt()
        {
            string receipt = nextReceipt;
            nextReceipt = null;
            return receipt;
        }
    }

    // The store controller, its extensions and its configuration in one.
    internal class StandInController : IStoreController, IExtensionProvider, IAppleExtensions, IMicrosoftConfiguration
    {
        internal IStoreListener listener;
        readonly ProductCollection collection = new ProductCollection();

        public ProductCollection products { get { return collection; } }
        public bool useMockBillingSystem { get; set; }

        public void InitiatePurchase(Product product)
        {
            bool known = product != null && collection.list.Contains(product);
            // The receipt is taken when the purchase starts, so an approval given after
            // InitiatePurchase does not count; a real store answers from its own payment flow.
            string receipt = known ? StandInStore.TakeReceipt() : null;
            EngineLoop.Post(() =>
            {
                if (!known)
                {
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable);
                }
                else if (receipt == null)
                {
                    Debug.Log("billing stand-in: purchase of " + product.definition.id + " declined (unpaid)");
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                }
                else
                {
                    product.receipt = receipt;
                    listener.ProcessPurchase(new PurchaseEventArgs(product));
                }
            });
        }

        public T GetExtension<T>() where T : IStoreExtension
        {
            return this is T ? (T)(object)this : default(T);
        }

        /// <summary>
        /// Reports success on a later frame without replaying any purchase; Unity's Apple extension
        /// first sends restored purchases to ProcessPurchase.
        /// </summary>
        public void RestoreTransactions(Action<bool> callback)
        {
            EngineLoop.Post(() => callback(true));
        }

        /// <summary>
        /// The callback is dropped and never called; Unity calls it when an Apple purchase is
        /// deferred.
        /// </summary>
        public void RegisterPurchaseDeferredListener(Action<Product> callback)
        {
        }
    }
}
