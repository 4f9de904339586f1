using System;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Connects the game to the Apple App Store and Google Play through Unity IAP (UnityPurchasing).
/// </summary>


public class InAppPurchaser : MonoBehaviour, IStoreListener
{

	/// <summary>
	/// Hidden once ad removal is owned; must be assigned, or OnInitialized throws when a receipt
	/// exists.
	/// </summary>
	public GameObject RemoveButten;
	
	/// <summary>
	/// Static, so every instance and scene reload shares one store connection once OnInitialized
	/// has run.
	/// </summary>
	private static IStoreController storeController; 
	private static IExtensionProvider extensionProvider; 

	// Product identifiers for purchasing  
	// Sub id for Android Google Play are The IDs are Product ID of Google Play
	// Sub id for iOS are The IDs are Product ID of Apple App Store Connect

	public const string productId1 = "gem1";
	public const string productId2 = "gem2";
	public const string productId3 = "gem3";
	public const string productId4 = "gem4";
	public const string productId5 = "gem5";


	/// <summary>
	/// These strings must match the product IDs set up in both stores, because each product uses
	/// the same ID for Apple and Google.
	/// </summary>
	public const string productId10 = "startaleremovead"; 
	public const string productId11="startalepointgain";

	// Use initialization step like make sure the product ID is available.


	void Start() 
	{ 

		InitializePurchasing();

	}

	private bool IsInitialized() 
	{
		// Both are set together only in OnInitialized, so non-null means Unity IAP has finished
		// initializing.
		return (storeController != null && extensionProvider != null); 


	} 
	/// <summary>
	/// Start is initialize works instance of IAP service.
	/// </summary>
	public void InitializePurchasing()
	{

		// Skipping here keeps a reloaded scene from registering the products and initializing a
		// second time.
		if ( IsInitialized () )
		 { 
			// Already set up, early return.
			return; 
		}
			// Get ConfigurationBuilder 
			var module = StandardPurchasingModule.Instance ();
		     var builder = ConfigurationBuilder.Instance (module);


			// Add products to be sold. 
			builder.AddProduct (productId10, ProductType.NonConsumable, new IDs () 
				{
				{ productId10, AppleAppStore.Name },
				{ productId10, GooglePlay.Name },
			}
		);
		// Consumable, so it can be bought again. productId10 is NonConsumable, so the store keeps
		// its receipt, which OnInitialized checks.
		builder.AddProduct (productId11, ProductType.Consumable, new IDs () 
			{
				{ productId11, AppleAppStore.Name },
				{ productId11, GooglePlay.Name },
			}
		);

			builder.AddProduct (productId1, ProductType.Consumable,new IDs ()
			 { 
					{ productId1, AppleAppStore.Name },
					{ productId1, GooglePlay.Name } }
			 );
			builder.AddProduct ( productId2, ProductType.Consumable, new IDs ()
				 { 
					{ productId2, AppleAppStore.Name },
					{ productId2, GooglePlay.Name } }
				);  
			builder.AddProduct ( productId3, ProductType.Consumable, new IDs () 
				{ 
					{ productId3, AppleAppStore.Name }, 
					{ productId3, GooglePlay.Name }
				}
			);
			builder.AddProduct ( productId4, ProductType.Consumable, new IDs () 
				{ 
					{ productId4, AppleAppStore.Name },
					{ productId4, GooglePlay.Name }
				}
			);
			builder.AddProduct ( productId5, ProductType.Consumable, new IDs () 
				{ 
					{ productId5, AppleAppStore.Name },
					{ productId5, GooglePlay.Name }
				}
			);
	// Kick off the remainder  
	UnityPurchasing.Initialize (this, builder);

	}

	public void BuyProductID(string productId)
	{
		// If Purchasing has been initialized ...
		try
		{
			// Requests made before OnInitialized only log; they are not queued.
			if (IsInitialized()) { 

				// ... look up the Product reference with the general product identifier. 
				Product product = storeController.products.WithID (productId);


				// If the look up found a product for this device's store and that product is ready to be sold ...
				if (product != null && product.availableToPurchase)
				{
					Debug.Log (string.Format ("Purchasing product asychronously: '{0}'", product.definition.id));
					// The result arrives later through ProcessPurchase or OnPurchaseFailed, not
					// here.
					storeController.InitiatePurchase (product); 
				}
				// Otherwise ... 
				else
				{
					Debug.Log ("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase"); } } // Otherwise ...
			else { Debug.Log ("BuyProductID FAIL. Not initialized."); } 
		}
		// Complete the unexpected exception condition ...
		catch (Exception e) { Debug.Log ("BuyProductID: FAIL. Exception during purchase. " + e); 
		
		}

	}


	/// <summary>
	/// Restores previous purchases on Apple platforms through RestoreTransactions. 
	/// Other platforms only log that restoring is not supported.
	/// </summary>
	public void RestorePurchase()
	{
		// If Purchasing has not yet been set up ...
		if (!IsInitialized()) { 
			// ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
			Debug.Log("RestorePurchases FAIL. Not initialized."); return; 
		}

		// If we are running on an Apple device ...
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer) 
		{ 
			// ... begin restoring purchases
			Debug.Log("RestorePurchases started ..."); 

			// Fetch the Apple store-specific subsystem.
			var apple = extensionProvider.GetExtension<IAppleExtensions>();

			// Begin the asynchronous process of restoring purchases. 
			// Expect a confirmation response in the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
			apple.RestoreTransactions((result) => {
				Debug.Log("RestorePurchases continuing: " + result +". If no further messages, no purchases available to restore."); });
			} 
		else 
		{ // Otherwise ...
			// We are not running on an Apple device. No work is necessary to restore purchases. 
			Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform); 
		} 

		}

	/// <summary>
	/// IStoreListener callback when Unity IAP has finished initializing. 
	/// If the ad removal product already has a receipt, ads are removed and the remove button is hidden.
	/// </summary>
	public void OnInitialized(IStoreController sc, IExtensionProvider ep)
	{

		// Purchasing has succeeded initializing. Collect our Purchasing references. 

		Debug.Log("OnInitialized : PASS");
		// Overall Purchasing system, configured with products for this application.
		storeController = sc; 
		// Store specific subsystem, for accessing device-specific store features. 
		extensionProvider = ep;

		// A receipt on the non-consumable restores ad removal on every launch without a new
		// purchase.
		var product = sc.products.WithID(productId10);
		if (product != null && product.hasReceipt)
		{ 
			RemoveButten.SetActive(false);
			// This runs on each launch that finds a receipt, so the saved count grows. The code
			// here only tests it for being above zero.
			abmob.adremovecount++;
			PlayerPrefs.SetInt("adremovee", abmob.adremovecount);
            Singleton<abmob>.Instance.benerdestory();
		}

	}
	/// <summary>
	/// IStoreListener callback when unity IAP system is failed to initialize
	/// </summary>
	/// <param name="reason">The reason why unity IAP initialization is failed.</param>
	public void OnInitializeFailed(InitializationFailureReason reason) 
	{

		Debug.Log("OnInitializeFailed InitializationFailureReason:" + reason);

	}
	/// <summary>
	///  IStoreListener callback when a purchase is successful.
	/// Add or update logic for Non-Consumable Products.
	/// Add logic for Consumable Products.
	/// </summary>

	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
	{ 

		// ... check the product id and give the matching reward.

		Debug.Log (string.Format ("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
		// The switch uses the general ID. Every ID, including unlisted ones, reaches the return of
		// Complete, so Unity IAP treats the purchase as finished and does not deliver it again.
		switch (args.purchasedProduct.definition.id) {
		case productId1:
			Debug.Log ("you buy itttttttttttttttttttttttt");
			break;
		case productId2:
			break;
		case productId3:
			break;
		case productId4:
			break;
		case productId5:
			break;
			
		case productId10:

			abmob.adremovecount++;
			PlayerPrefs.SetInt("adremovee", abmob.adremovecount);
			Singleton<abmob>.Instance.benerdestory();
			if (abmob.adremovecount > 0) {
				RemoveButten.SetActive(false);
			}

			break;
		case productId11:
			// Each purchase adds 500. Nothing here saves the new total.
			sigle.pointtotal+=500;
			break;
		}

		// Return a flag indicating that this product has completely been received.

		return PurchaseProcessingResult.Complete;

	}
	/// <summary>
	/// Purchase Failed.IStoreListener callback when purchase is failure. Possible causes may be user canceled the purchase
	/// manually or platform has some other problems. we can check these issues through Log Error Code.
	/// </summary>
	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		// Logs the store-specific ID rather than the general one used in the switch.
		Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}"
			, product.definition.storeSpecificId, failureReason));

	}
}
