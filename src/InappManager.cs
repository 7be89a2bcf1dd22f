/*
 * Connects the game to Google Play billing through AndroidInAppPurchaseManager. init registers
 * purchase, consume and store-loaded handlers, adds one separate SKU plus the first five
 * MetaData.PACKAGE_KEYS and loads the store; a static flag makes repeat calls return early. Coin
 * packs go purchase, consume, then coins: a purchased pack is consumed at once, and the consume
 * callback credits the matching inappPackegesAmount through GameManager. The separate SKU instead
 * sets UserData.isAdsRemoved and saves. Start also fills MetaData.inappPackagesPrices three
 * seconds later from the loaded inventory.
 */
using UnityEngine;

public class InappManager : MonoBehaviour {

    static bool ListnersAdded = false;

    public InappManager() { }

    static bool _isInited = false;

    void Start() {
        init();
        // Uses a fixed delay rather than the store-loaded event; products not in the inventory by
        // then get an empty price.
        Invoke("storeLoaded", 3.0f);
    }


    void Update() {
    }

    public static void init() {
        if(ListnersAdded) {
            return;
        }

        SA_Singleton<AndroidInAppPurchaseManager>.instance.ActionProductPurchased += OnProcessingPurchasedProduct;
        SA_Singleton<AndroidInAppPurchaseManager>.instance.ActionProductConsumed += OnProcessingConsumeProduct;
        SA_Singleton<AndroidInAppPurchaseManager>.instance.ActionStoreLoaded += UpdateStoreData;

        SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct("com.jallefen.climbup.pkg0");
        // Only indexes 0 to 4 are registered, so PACKAGE_KEYS needs at least five entries.
        for(int i = 0; i < 5; i++) {
            SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(MetaData.PACKAGE_KEYS[i]);
        }
        
        SA_Singleton<AndroidInAppPurchaseManager>.instance.loadStore();
        ListnersAdded = true;
    }

    void storeLoaded() {
        for(int i = 0; i < MetaData.PACKAGE_KEYS.Length; i++) {
            // inappPackagesPrices[i] holds the price for PACKAGE_KEYS[i].
            MetaData.inappPackagesPrices[i] = getPrice(MetaData.PACKAGE_KEYS[i]);
        }
    }

    private string getPrice(string key) {

        AndroidInventory inv = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory;

        // Linear search by SKU; falls through to an empty string when the key is not in the
        // inventory.
        for(int i = 0; i < inv.products.Count; i++) {
            string productKey = inv.products[i].SKU;
            if(productKey == key) {
                return inv.products[i].price.ToString();
            }
        }
        string so = string.Empty;
        return so;
    }

    public static void purchase(string SKU) {
        // Ensures the handlers are registered before buying, so the purchase callback has a
        // listener.
        init();
        SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(SKU);
    }

    public static void consume(string SKU) {
        Debug.Log("inapp: consume " + SKU);
        SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(SKU);
    }

    public static bool isInited {
        get {
            return _isInited;
        }
    }

    private static void OnProcessingPurchasedProduct(GooglePurchaseTemplate purchase) {
        GoogleAnalytics.Client.SendEventHit("Shop",
                                            "Purchased",
                                            purchase.SKU,
                                            -1,
                                            false);
        Debug.Log("inapp: OnProcessingPurchasedProduct " + purchase.SKU);
        if(purchase.SKU == "com.jallefen.climbup.pkg0") {
            UserData.isAdsRemoved = true;
            SingeltonBase<UserData>.Instance.SaveData();
        }
        else {
            for(int i = 0; i < 5; i++) {
                if(purchase.SKU == MetaData.PACKAGE_KEYS[i]) {
                    // Coins are not added here; they arrive in OnProcessingConsumeProduct once the
                    // consume completes.
                    consume(MetaData.PACKAGE_KEYS[i]);
                }
            }
        }
    }

    private static void OnProcessingConsumeProduct(GooglePurchaseTemplate purchase) {
        for(int i = 0; i < 5; i++) {
            if(purchase.SKU == MetaData.PACKAGE_KEYS[i]) {
                // Credits the amount at the same index as the SKU; AddPurchasedCoins also saves.
                SingeltonBase<GameManager>.Instance.AddPurchasedCoins(SingeltonBase<MetaData>.Instance.inappPackegesAmount[i]);
            }
        }
    }

    private static void UpdateStoreData() {
        foreach(GoogleProductTemplate product in SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.products) {
            Debug.Log("Loaded product: " + product.title);
        }

        for(int i = 0; i < 5; i++) {
            // Packs the inventory still reports as purchased are consumed here, which credits
            // their coins through the consume handler.
            if(SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(MetaData.PACKAGE_KEYS[i])) {
                consume(MetaData.PACKAGE_KEYS[i]);
            }
            
        }

    }
}
