// Stand-in for Unity IAP (billing): products initialise with their ids; every purchase fails as declined, answered on the next frame and logged; only a test may set StoreStandIn.AnswerPaidForTests to make it answer paid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Purchasing.Extension;
namespace UnityEngine.Purchasing.Extension
{
	public interface IPurchasingModule { }
}
namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable, Subscription }
	public enum FakeStoreUIMode { Default, StandardUser, DeveloperUser }
	public enum PurchaseProcessingResult { Complete, Pending }
	public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }
	public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

	public interface IStoreExtension { }
	public interface IStoreConfiguration { }
	public interface IAppleExtensions : IStoreExtension { void RestoreTransactions(Action<bool> callback); }
	public interface IGooglePlayConfiguration : IStoreConfiguration { void SetPublicKey(string key); }
	public interface IExtensionProvider { T GetExtension<T>() where T : IStoreExtension; }
	public interface IStoreController { ProductCollection products { get; } void InitiatePurchase(string productId); }
	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product i, PurchaseFailureReason p);
	}

	public class ProductDefinition { public string id, storeSpecificId; }
	// The store reports no price.
	public class ProductMetadata { public string localizedPriceString = ""; }
	public class Product { public ProductDefinition definition; public ProductMetadata metadata = new ProductMetadata(); public bool availableToPurchase = true; }
	public class PurchaseEventArgs { public Product purchasedProduct; }
	public class ProductCollection
	{
		public Product[] all;
		public Product WithID(string id) => all.FirstOrDefault(p => p.definition.id == id) ?? all.FirstOrDefault(p => p.definition.storeSpecificId == id);
	}

	// Product id per store name ("GooglePlay", "AppleAppStore").
	public class IDs : IEnumerable<KeyValuePair<string, string>>
	{
		readonly Dictionary<string, string> byStore = new Dictionary<string, string>();
		public void Add(string id, params string[] stores) { foreach (string s in stores) byStore[s] = id; }
		internal string For(string store) => byStore.TryGetValue(store, out string id) ? id : null;
		public IEnumerator<KeyValuePair<string, string>> GetEnumerator() => byStore.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class StandardPurchasingModule : IPurchasingModule
	{
		public FakeStoreUIMode useFakeStoreUIMode { get; set; }
		public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
	}

	public class ConfigurationBuilder
	{
		class GooglePlayConfiguration : IGooglePlayConfiguration { public void SetPublicKey(string key) { } }
		internal readonly List<Product> products = new List<Product>();
		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) => new ConfigurationBuilder();
		/// <summary>
		/// Whatever T is asked for, a Google Play configuration comes back, so any other
		/// configuration type throws an invalid cast here, unlike Unity IAP, which returns the
		/// configuration for that type.
		/// </summary>
		public T Configure<T>() where T : IStoreConfiguration => (T)(object)new GooglePlayConfiguration();
		// The game runs on Android: the Google Play id is the store-specific one.
		public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs = null)
		{
			products.Add(new Product { definition = new ProductDefinition { id = id, storeSpecificId = storeIDs?.For("GooglePlay") ?? id } });
			return this;
		}
	}

	public static class UnityPurchasing
	{
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			StoreStandIn s = StoreStandIn.Open(listener, builder.products);
			// The listener hears OnInitialized before Initialize returns, whereas Unity IAP
			// answers asynchronously once the store has answered.
			listener.OnInitialized(s, s);
		}
	}

	// The store: answers each purchase on the next frame; declined unless a test set AnswerPaidForTests.
	public class StoreStandIn : MonoBehaviour, IStoreController, IExtensionProvider, IAppleExtensions
	{
		// For tests only: the game, the start and the other stand-ins never set it.
		public static bool AnswerPaidForTests;
		static StoreStandIn store;
		IStoreListener listener;
		readonly Queue<Action> answers = new Queue<Action>();
		public ProductCollection products { get; private set; }

		internal static StoreStandIn Open(IStoreListener listener, List<Product> products)
		{
			if (!store)
			{
				store = new GameObject("StoreStandIn").AddComponent<StoreStandIn>();
				DontDestroyOnLoad(store.gameObject);
			}
			store.listener = listener;
			store.products = new ProductCollection { all = products.ToArray() };
			return store;
		}

		public void InitiatePurchase(string productId)
		{
			Product p = products.WithID(productId);
			bool paid = AnswerPaidForTests;
			answers.Enqueue(() =>
			{
				Debug.Log("Store: " + productId + (paid ? " paid" : " declined"));
				if (paid) listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = p });
				else listener.OnPurchaseFailed(p, PurchaseFailureReason.PaymentDeclined);
			});
		}

		void Update()
		{
			while (answers.Count > 0) answers.Dequeue()();
		}

		/// <summary>
		/// Only IAppleExtensions can be asked for; any other extension type throws an invalid cast,
		/// unlike Unity IAP.
		/// </summary>
		public T GetExtension<T>() where T : IStoreExtension => (T)(object)this;
		// Nothing was ever bought, so there is nothing to restore.
		public void RestoreTransactions(Action<bool> callback) => callback?.Invoke(true);
	}
}
