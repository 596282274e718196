using System;
using UnityEngine;
using Soomla.Store;

/// <summary>
/// The game's door to the store: gold, nitro, bikes, part upgrades, gold packs and ad removal.
/// </summary>
public class SoomlaManager : MonoBehaviour
{
    /// <summary>
    /// Each value is named after its good in InAppAssets.
    /// </summary>
    public enum VirtualG
    {
        NITRO = 0,
        MOTO_HARLEY,
        MOTO_YAMAHA_XSM,
        MOTO_HONDA_CBR,
        MOTO_HONDA_CRV,
        MOTO_KAWASAKI_XZ7RR,
        MOTO_HARLEY_ACCEL, MOTO_HARLEY_TORQUE, MOTO_HARLEY_BRAKE, MOTO_HARLEY_STEER,
        MOTO_YAMAHA_XSM_ACCEL, MOTO_YAMAHA_XSM_TORQUE, MOTO_YAMAHA_XSM_BRAKE, MOTO_YAMAHA_XSM_STEER,
        MOTO_HONDA_CBR_ACCEL, MOTO_HONDA_CBR_TORQUE, MOTO_HONDA_CBR_BRAKE, MOTO_HONDA_CBR_STEER,
        MOTO_HONDA_CRV_ACCEL, MOTO_HONDA_CRV_TORQUE, MOTO_HONDA_CRV_BRAKE, MOTO_HONDA_CRV_STEER,
        MOTO_KAWASAKI_XZ7RR_ACCEL, MOTO_KAWASAKI_XZ7RR_TORQUE, MOTO_KAWASAKI_XZ7RR_BRAKE, MOTO_KAWASAKI_XZ7RR_STEER,
    }

    /// <summary>
    /// Raised after a remove-ads purchase.
    /// </summary>
    public event Action OnRemoveAdsFinished;

    private static SoomlaManager _instance = null;

    public static SoomlaManager Instance
    {
        get
        {
            return _instance;
        }
    }

    void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        _instance = this;
        DontDestroyOnLoad(this.gameObject);
    }

    /// <summary>
    /// Runs after LevelLoadManager.Awake has loaded the bikes that the InAppAssets prices read.
    /// </summary>
    void Start()
    {
        SoomlaStore.Initialize(new InAppAssets());
        StoreEvents.OnRestoreTransactionsFinished += OnRestoreTransactionsFinished;
    }

    static VirtualGood Good(VirtualG item)
    {
        return (VirtualGood)typeof(InAppAssets).GetField(item.ToString()).GetValue(null);
    }

    /// <summary>
    /// The store good of a bike; the HONDA_1 model is the Yamaha XSM.
    /// </summary>
    public static VirtualG BikeGood(MotoModel model)
    {
        switch (model)
        {
            case MotoModel.HONDA_1: return VirtualG.MOTO_YAMAHA_XSM;
            case MotoModel.KAWASAKI_ZX7RR: return VirtualG.MOTO_KAWASAKI_XZ7RR;
            default: return (VirtualG)Enum.Parse(typeof(VirtualG), "MOTO_" + model);
        }
    }

    /// <summary>
    /// The store good of a bike part: TORQUE, ACCEL, BRAKE or STEER.
    /// </summary>
    public static VirtualG PartGood(MotoModel model, string part)
    {
        return (VirtualG)Enum.Parse(typeof(VirtualG), BikeGood(model) + "_" + part);
    }

    public int GetBalance()
    {
        return StoreInventory.GetItemBalance(InAppAssets.RALLARIA_CURRENCY_ITEM_ID);
    }

    public int GetBalance(VirtualG item)
    {
        return StoreInventory.GetItemBalance(Good(item).ItemId);
    }

    public int GetUpgradeLevel(VirtualG item)
    {
        return StoreInventory.GetGoodUpgradeLevel(Good(item).ItemId);
    }

    public void GiveItem(int gold)
    {
        StoreInventory.GiveItem(InAppAssets.RALLARIA_CURRENCY_ITEM_ID, gold);
    }

    public void GiveItem(VirtualG item, int amount)
    {
        StoreInventory.GiveItem(Good(item).ItemId, amount);
    }

    public void TakeItem(int gold)
    {
        StoreInventory.TakeItem(InAppAssets.RALLARIA_CURRENCY_ITEM_ID, gold);
    }

    public void TakeItem(VirtualG item, int amount)
    {
        StoreInventory.TakeItem(Good(item).ItemId, amount);
    }

    /// <summary>
    /// Buys a good with gold; a bought bike becomes owned in the player data.
    /// </summary>
    public void BuyItemWithGoods(VirtualG item)
    {
        try
        {
            StoreInventory.BuyItem(Good(item).ItemId);
            LevelLoadManager.Instance.SynWithStore();
            LevelLoadManager.Instance.SavePlayerInfo(LevelLoadManager.Instance.playerData);
        }
        catch (InsufficientFundsException ex)
        {
            Debug.Log(ex.Message);
        }
    }

    /// <summary>
    /// Buys gold pack 0 to 3 with real money.
    /// </summary>
    public void BuyItemWithCurrency(int pack)
    {
        StoreInventory.BuyItem(StoreInfo.CurrencyPacks[pack].ItemId);
    }

    public void UpgradeGood(VirtualG item)
    {
        try
        {
            StoreInventory.UpgradeGood(Good(item).ItemId);
        }
        catch (InsufficientFundsException ex)
        {
            Debug.Log(ex.Message);
        }
    }

    public void RemoveAds()
    {
        StoreInventory.BuyItem(InAppAssets.NO_ADS_LTVG.ItemId);
        MarkAdsRemoved();
        if (OnRemoveAdsFinished != null)
        {
            OnRemoveAdsFinished();
        }
    }

    public void RestorePurchases()
    {
        SoomlaStore.RestoreTransactions();
    }

    void OnRestoreTransactionsFinished(bool success)
    {
        MarkAdsRemoved();
    }

    /// <summary>
    /// Owning the no-ads good removes the ads.
    /// </summary>
    void MarkAdsRemoved()
    {
        if (StoreInventory.GetItemBalance(InAppAssets.NO_ADS_LTVG.ItemId) > 0)
        {
            APIConsts.IsRemovedAds = 1;
        }
    }
}
