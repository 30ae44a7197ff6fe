/*
 * Wraps the Android in-app billing manager in one static facade. Initialize registers the two
 * product ids and starts loading the store. Billing callbacks then run in a chain, from setup to
 * product retrieval, and isStoreReady turns true only after retrieval succeeds. Price and name
 * lookups read the retrieved inventory, so they belong after that point. Results leave through the
 * TransactionComplete and PurchasesRestored events, each carrying an IAP_GENERIC_STATE and a
 * product id. A matching set of iOS handlers maps StoreKit results onto the same events.
 */
using System;
using UnityEngine;

/// <summary>
/// Store-neutral outcome passed to TransactionComplete and PurchasesRestored, so subscribers never
/// handle the store's own result types.
/// </summary>
public enum IAP_GENERIC_STATE{
	cancelled,
	succeeded,
	restored,
	deferred,
	unknown,
	failed,
	none,
	upgraded
}

public class MGIAP {	
	/// <summary>
	/// Product ids registered with the store in Initialize. They are lowercase because purchaseItem
	/// lowercases whatever id it receives.
	/// </summary>
	public const string GO_PREMIUM = "gopremium";
	public const string PIGGY_BANK = "piggybank";


	/// <summary>
	/// Must run before any other call here, because it registers the products, subscribes the
	/// billing callbacks and starts the store load.
	/// </summary>
	public static void Initialize(){	
		InitializeAndroid();	
	}
	

	/// <summary>
	/// True only after OnRetriveProductsFinised succeeds, not merely after billing setup connects.
	/// </summary>
	public static bool isStoreReady{
		get{
				return isStoreReadyAndroid;
		}
	}

	public static bool isIAPLoading{
		get{
				return isStoreLoadingAndroid;
		}
	}

	/// <summary>
	/// Reads from the retrieved inventory, so call it only once isStoreReady is true.
	/// </summary>
	public static string getLocalPrice( string id ){	
		return getLocalPriceAndroid( id );		 
	}

	public static string getDisplayName( string id ){	
		return getDisplayNameAndroid( id );				
	}

	public static float getUnformattedPrice( string id ){	
		return getUnformattedPriceAndroid( id );		
	}

	/// <summary>
	/// The id is lowercased before purchase, so "GoPremium" reaches the store as "gopremium" and
	/// matches GO_PREMIUM.
	/// </summary>
	public static void purchaseItem( string id ){	
		purchaseItemAndroid( id.ToLower() );		 		
	}

	public static void RestorePurchases(){				
		RestorePurchasesAndroid();		
	}

	/// <summary>
	/// Both events start with an empty delegate, so they can be raised without subscribers or a
	/// null check.
	/// </summary>
	public static event Action<IAP_GENERIC_STATE, string> TransactionComplete = delegate { };
	/// <summary>
	/// Besides restore results, this is also raised once for each owned product when the Android
	/// inventory loads, with state succeeded and that product's SKU.
	/// </summary>
	public static event Action<IAP_GENERIC_STATE, string> PurchasesRestored = delegate { };




	//- Android ------------------------
	private static string base64EncodedPublicKeyAndroid = "YOUR_BASE64_ENCODED_PUBLIC_KEY";



	/// <summary>
	/// Set only by OnRetriveProductsFinised: true on success and false on failure.
	/// </summary>
	public static bool isStoreReadyAndroid = false;
	private static bool isStoreLoadingAndroid = false;
	



	private static void InitializeIOS(){	
		ISN_Singleton<IOSInAppPurchaseManager>.Instance.AddProductId( GO_PREMIUM );
		ISN_Singleton<IOSInAppPurchaseManager>.Instance.AddProductId( PIGGY_BANK );

		IOSInAppPurchaseManager.OnStoreKitInitComplete += OnStoreKitInitCompleteIOS;
		IOSInAppPurchaseManager.OnTransactionComplete += OnTransactionCompleteIOS;
		
		
		ISN_Singleton<IOSInAppPurchaseManager>.Instance.LoadStore();
	}
	
	private static void InitializeAndroid(){
		SA_Singleton<AndroidInAppPurchaseManager>.Instance.AddProduct( GO_PREMIUM );
		SA_Singleton<AndroidInAppPurchaseManager>.Instance.AddProduct( PIGGY_BANK );
		
		AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;
		
		AndroidInAppPurchaseManager.ActionBillingSetupFinished += OnBillingConnected;

		SA_Singleton<AndroidInAppPurchaseManager>.Instance.LoadStore( base64EncodedPublicKeyAndroid );
	}
	
	
	/// <summary>
	/// Unsubscribes itself, so it handles a single setup result. On success it requests product
	/// details and hooks the retrieval callback. On failure the chain stops and the store never
	/// becomes ready.
	/// </summary>
	private static void OnBillingConnected(BillingResult result) {		
		AndroidInAppPurchaseManager.ActionBillingSetupFinished -= OnBillingConnected;
		if(result.isSuccess) {
			SA_Singleton<AndroidInAppPurchaseManager>.Instance.RetrieveProducDetails();
			AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnRetriveProductsFinised;
		}
		
		Debug.Log("Connection Responce: " + result.response.ToString()  + " " + result.message );
	}
	
	
	/// <summary>
	/// Unsubscribes itself, so it handles one retrieval. It walks the inventory's purchases and
	/// reports only those in the Purchased state, so an owned product is announced again through
	/// PurchasesRestored on every successful load.
	/// </summary>
	private static void OnRetriveProductsFinised(BillingResult result) {		
		AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnRetriveProductsFinised;
		
		if(result.isSuccess) {
			isStoreReadyAndroid = true;


			Debug.Log("SuccessBilling init complete inventory contains: " + SA_Singleton<AndroidInAppPurchaseManager>.Instance.Inventory.Purchases.Count + " products");
			
			foreach(GooglePurchaseTemplate purchase in SA_Singleton<AndroidInAppPurchaseManager>.Instance.Inventory.Purchases)	{					
				Debug.Log("PURCHASE ITEM: " + purchase.SKU + " : " + purchase.packageName);
				
				if(purchase.state == GooglePurchaseState.Purchased)	{
					PurchasesRestored( IAP_GENERIC_STATE.succeeded, purchase.SKU );
				}		
			}		
			
		}else{
			Debug.Log("Failure OnRetriveProductsFinised");
			isStoreReadyAndroid = false;
		}
		
		Debug.Log("Connection Responce: " + result.response.ToString() + " " + result.message );		
	}
	
	/// <summary>
	/// Stays subscribed for every purchase. Success and failure both take the SKU from
	/// result.purchase.
	/// </summary>
	private static void OnProductPurchased(BillingResult result) {		
		if(result.isSuccess) {
			TransactionComplete( IAP_GENERIC_STATE.succeeded, result.purchase.SKU );
		}else{
			TransactionComplete( IAP_GENERIC_STATE.failed, result.purchase.SKU );
		}		
		Debug.Log("Purchased Responce: " + result.response.ToString() + " " + result.message );
	}

	/// <summary>
	/// Only logs the outcome, and unsubscribes after the first result.
	/// </summary>
	private static void OnStoreKitInitCompleteIOS(ISN_Result result) {
		IOSInAppPurchaseManager.OnStoreKitInitComplete -= OnStoreKitInitCompleteIOS;

		if(result.IsSucceeded) {
			Debug.Log("Inited successfully, Available products count: " + ISN_Singleton<IOSInAppPurchaseManager>.Instance.Products.Count.ToString());
		} else {
			Debug.Log("StoreKit Init Failed.  Error code: " + result.Error.Code + "\nError description:" + result.Error.Description );
		}
	}

	private static void purchaseItemIOS( string productID ){
		ISN_Singleton<IOSInAppPurchaseManager>.Instance.BuyProduct( productID );
	}

	private static void purchaseItemAndroid( string id ){
		Debug.Log("Try purchase " + id);
		SA_Singleton<AndroidInAppPurchaseManager>.Instance.Purchase( id );
	}

	private static void RestorePurchasesIOS(){
		ISN_Singleton<IOSInAppPurchaseManager>.Instance.RestorePurchases();
		IOSInAppPurchaseManager.OnRestoreComplete += OnPurchasesRestoredIOS;
	}
	
	private static void RestorePurchasesAndroid( ){
	}
	

	/// <summary>
	/// Each flag is checked on its own, and each raises one event. On failure the error text takes
	/// the place of a product id. On success the response's own string is passed.
	/// </summary>
	private static void OnPurchasesRestoredIOS(IOSStoreKitRestoreResult response) { 
		if (response.IsFailed) {
			Debug.Log("Restore failed with error, code: " + response.Error.Code);
			Debug.Log("Restore failed with error, description: " + response.Error.Description);
			PurchasesRestored( IAP_GENERIC_STATE.failed, response.Error.ToString() );
		} 
		if(response.IsSucceeded) {
			PurchasesRestored( IAP_GENERIC_STATE.restored, response.ToString() );
		}
		IOSInAppPurchaseManager.OnRestoreComplete -= OnPurchasesRestoredIOS;
	}
	
	/// <summary>
	/// States other than the four listed here raise no event.
	/// </summary>
	private static void OnTransactionCompleteIOS(IOSStoreKitResult response) {
		Debug.Log("OnTransactionComplete: " + response.ProductIdentifier );
		Debug.Log("OnTransactionComplete: state: " + response.State );
		switch(response.State) {
		case InAppPurchaseState.Purchased:
			TransactionComplete( IAP_GENERIC_STATE.succeeded, response.ProductIdentifier.ToString() );
			break;		
		case InAppPurchaseState.Restored:
			TransactionComplete( IAP_GENERIC_STATE.restored, response.ProductIdentifier.ToString() );
			break;
		case InAppPurchaseState.Deferred:
			TransactionComplete( IAP_GENERIC_STATE.deferred, response.ProductIdentifier.ToString() );
			break;
		case InAppPurchaseState.Failed:
			Debug.Log("Transaction failed with error, code: " + response.Error.Code );
			Debug.Log("Transaction failed with error, description: " + response.Error.Description );
			TransactionComplete( IAP_GENERIC_STATE.failed, response.ProductIdentifier.ToString() );
			break;
		}
	}

	private static bool isStoreReadyIOS{
		get{
			return ISN_Singleton<IOSInAppPurchaseManager>.Instance.IsStoreLoaded;
		}
	}

	private static bool isStoreLoadingIOS{
		get{
			return ISN_Singleton<IOSInAppPurchaseManager>.Instance.IsWaitingLoadResult;
		}
	}
	
	private static float getUnformattedPriceIOS( string id ){
		return ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(id).Price;
	}
	
	/// <summary>
	/// Looks up the inventory details for this id, which are filled in only once product retrieval
	/// has completed.
	/// </summary>
	private static float getUnformattedPriceAndroid( string id ){
		return SA_Singleton<AndroidInAppPurchaseManager>.Instance.Inventory.GetProductDetails( id ).Price;
	}
	
	private static string getLocalPriceIOS( string id ){
		return ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(id).LocalizedPrice;
	}

	private static string getLocalPriceAndroid( string id ){
		return SA_Singleton<AndroidInAppPurchaseManager>.Instance.Inventory.GetProductDetails( id ).LocalizedPrice;
	}

	private static string getDisplayNameIOS( string id ){
		return ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(id).DisplayName;
	}

	private static string getDisplayNameAndroid( string id ){
		return SA_Singleton<AndroidInAppPurchaseManager>.Instance.Inventory.GetProductDetails( id ).Title;
	}

		
}
