// Stand-in for the Android billing plug-in: answers at once and unpaid (nothing owned, a purchase
// fails). Only a test's own call to TestMarkOwned or TestSucceedNextPurchase changes that.
using System;
using System.Collections.Generic;

public class AndroidInAppPurchaseManager
{
    static AndroidInAppPurchaseManager instance;
    static bool nextPurchaseSucceeds;

    public static event Action<BillingResult> ActionBillingSetupFinished;
    public static event Action<BillingResult> ActionRetrieveProducsFinished;
    public static event Action<BillingResult> ActionProductPurchased;

    public static AndroidInAppPurchaseManager Instance
    {
        get
        {
            if (instance == null)
                instance = new AndroidInAppPurchaseManager();
            return instance;
        }
    }

    public BillingInventory Inventory { get; } = new BillingInventory();

    public void LoadStore()
    {
        ActionBillingSetupFinished?.Invoke(new BillingResult(true, null));
    }

    public void RetrieveProducDetails()
    {
        ActionRetrieveProducsFinished?.Invoke(new BillingResult(true, null));
    }

    public void Purchase(string sku)
    {
        bool ok = nextPurchaseSucceeds;
        nextPurchaseSucceeds = false;
        if (ok)
            Inventory.owned.Add(sku);
        UnityEngine.Debug.Log("store: " + sku + (ok ? " bought" : " not bought (unpaid)"));
        ActionProductPurchased?.Invoke(new BillingResult(ok, new BillingPurchase { SKU = sku }));
    }

    // Test hooks.
    public static void TestMarkOwned(string sku) { Instance.Inventory.owned.Add(sku); }

    public static void TestSucceedNextPurchase() { nextPurchaseSucceeds = true; }

    // Back to unpaid: nothing owned, next purchase fails, no listeners left from earlier scenes.
    public static void TestReset()
    {
        instance = null;
        nextPurchaseSucceeds = false;
        ActionBillingSetupFinished = null;
        ActionRetrieveProducsFinished = null;
        ActionProductPurchased = null;
    }
}

public class BillingInventory
{
    internal readonly HashSet<string> owned = new HashSet<string>();

    public bool IsProductPurchased(string sku) { return owned.Contains(sku); }
}

public class BillingPurchase
{
    public string SKU;
}

public class BillingResult
{
    public readonly bool isSuccess;
    public readonly BillingPurchase purchase;

    public BillingResult(bool success, BillingPurchase p)
    {
        isSuccess = success;
        purchase = p;
    }
}
