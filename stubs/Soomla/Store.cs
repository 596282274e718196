// Stand-in for the Soomla Store plug-in: the catalogue types, the inventory and its events. The virtual
// economy works for real: balances and upgrade levels are kept in PlayerPrefs, a gold price is taken and
// the good given or the purchase refused. The market (real money) answers unpaid; only a test's own call
// to Market.SetPaid makes it pay.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Soomla
{
    public class SoomlaEntity
    {
        public string Name, Description, ID;
        protected SoomlaEntity(string name, string description, string id) { Name = name; Description = description; ID = id; }
    }

    public static class SoomlaUtils
    {
        public static void LogDebug(string tag, string message) => Debug.Log(tag + " " + message);
        public static void LogError(string tag, string message) => Debug.LogError(tag + " " + message);
    }
}

namespace Soomla.Store
{
    public abstract class PurchaseType { }

    public class PurchaseWithMarket : PurchaseType
    {
        public string ProductId;
        public double Price;
        public PurchaseWithMarket(string productId, double price) { ProductId = productId; Price = price; }
    }

    public class PurchaseWithVirtualItem : PurchaseType
    {
        public string TargetItemId;
        public int Amount;
        public PurchaseWithVirtualItem(string targetItemId, int amount) { TargetItemId = targetItemId; Amount = amount; }
    }

    public abstract class VirtualItem : SoomlaEntity
    {
        protected VirtualItem(string name, string description, string itemId) : base(name, description, itemId) { }
        public string ItemId => ID;
    }

    public class VirtualCurrency : VirtualItem
    {
        public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
    }

    public abstract class PurchasableVirtualItem : VirtualItem
    {
        public PurchaseType PurchaseType;
        protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId) { PurchaseType = purchaseType; }
    }

    public class VirtualCurrencyPack : PurchasableVirtualItem
    {
        public int CurrencyAmount;
        public string CurrencyItemId;
        public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType) { CurrencyAmount = currencyAmount; CurrencyItemId = currencyItemId; }
    }

    public abstract class VirtualGood : PurchasableVirtualItem
    {
        protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
    }

    public class SingleUseVG : VirtualGood
    {
        public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
    }

    /// <summary>Owned once: its balance is at most 1.</summary>
    public class LifetimeVG : VirtualGood
    {
        public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
    }

    public class EquippableVG : LifetimeVG
    {
        public enum EquippingModel { LOCAL, CATEGORY, GLOBAL }
        /// <summary>
        /// The equipping model is ignored and not kept, unlike Soomla, whose equippable goods keep
        /// it.
        /// </summary>
        public EquippableVG(EquippingModel equippingModel, string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType) { }
    }

    /// <summary>One level of a good's upgrade chain, linked to the levels before and after it.</summary>
    public class UpgradeVG : LifetimeVG
    {
        public string GoodItemId, NextItemId, PrevItemId;
        public UpgradeVG(string goodItemId, string nextItemId, string prevItemId, string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType) { GoodItemId = goodItemId; NextItemId = nextItemId; PrevItemId = prevItemId; }
    }

    public class VirtualCategory
    {
        /// <summary>
        /// Neither the name nor the good ids are kept in this stub, while Soomla's category keeps
        /// both.
        /// </summary>
        public VirtualCategory(string name, List<string> goodItemIds) { }
    }

    public interface IStoreAssets
    {
        int GetVersion();
        VirtualCurrency[] GetCurrencies();
        VirtualGood[] GetGoods();
        VirtualCurrencyPack[] GetCurrencyPacks();
        VirtualCategory[] GetCategories();
    }

    public class InsufficientFundsException : Exception
    {
        public InsufficientFundsException(string itemId) : base("not enough " + itemId) { }
    }

    public class VirtualItemNotFoundException : Exception
    {
        public VirtualItemNotFoundException(string itemId) : base("no item " + itemId) { }
    }

    public static class StoreInfo
    {
        public static List<VirtualCurrency> Currencies = new List<VirtualCurrency>();
        public static List<VirtualGood> Goods = new List<VirtualGood>();
        public static List<VirtualCurrencyPack> CurrencyPacks = new List<VirtualCurrencyPack>();

        internal static void SetStoreAssets(IStoreAssets assets)
        {
            Currencies = assets.GetCurrencies().ToList();
            Goods = assets.GetGoods().ToList();
            CurrencyPacks = assets.GetCurrencyPacks().ToList();
        }

        public static VirtualItem GetItemByItemId(string itemId) =>
            (VirtualItem)Currencies.FirstOrDefault(c => c.ItemId == itemId) ?? (VirtualItem)Goods.FirstOrDefault(g => g.ItemId == itemId)
            ?? (VirtualItem)CurrencyPacks.FirstOrDefault(p => p.ItemId == itemId) ?? throw new VirtualItemNotFoundException(itemId);
    }

    public static class StoreEvents
    {
        public static Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged = delegate { };
        public static Action<VirtualGood, int, int> OnGoodBalanceChanged = delegate { };
        public static Action<VirtualGood, UpgradeVG> OnGoodUpgrade = delegate { };
        public static Action<PurchasableVirtualItem, string> OnItemPurchased = delegate { };
        public static Action<bool> OnRestoreTransactionsFinished = delegate { };
    }

    /// <summary>The app store's billing: unpaid unless a test says otherwise.</summary>
    public static class Market
    {
        internal static bool paid;
        /// <summary>For tests only: makes the market pay for the next purchases.</summary>
        public static void SetPaid(bool value) => paid = value;
    }

    public static class SoomlaStore
    {
        public static bool Initialized { get; private set; }

        public static void Initialize(IStoreAssets assets)
        {
            StoreInfo.SetStoreAssets(assets);
            Initialized = true;
        }

        /// <summary>Asks the market again for what was bought with real money; the owned lifetime goods stay.</summary>
        public static void RestoreTransactions()
        {
            // No market is asked: the event reports success at once and nothing is restored,
            // unlike Soomla, which queries the billing service first.
            StoreEvents.OnRestoreTransactionsFinished(true);
        }
    }

    public static class StoreInventory
    {
        static string Key(string itemId) => "soomla.balance." + itemId;
        static string UpgradeKey(string goodItemId) => "soomla.upgrade." + goodItemId;

        public static int GetItemBalance(string itemId) => PlayerPrefs.GetInt(Key(itemId), 0);

        public static void GiveItem(string itemId, int amount) => Change(StoreInfo.GetItemByItemId(itemId), amount);

        public static void TakeItem(string itemId, int amount) => Change(StoreInfo.GetItemByItemId(itemId), -amount);

        static void Change(VirtualItem item, int amount)
        {
            if (item is VirtualCurrencyPack pack) { Change(StoreInfo.GetItemByItemId(pack.CurrencyItemId), pack.CurrencyAmount * amount); return; }
            int balance = Math.Max(0, GetItemBalance(item.ItemId) + amount);
            if (item is LifetimeVG) balance = Math.Min(balance, 1);
            int added = balance - GetItemBalance(item.ItemId);
            PlayerPrefs.SetInt(Key(item.ItemId), balance);
            if (item is VirtualCurrency currency) StoreEvents.OnCurrencyBalanceChanged(currency, balance, added);
            else StoreEvents.OnGoodBalanceChanged((VirtualGood)item, balance, added);
        }

        /// <summary>Buys with gold (refused when short) or through the market (unpaid unless a test pays).</summary>
        public static void BuyItem(string itemId)
        {
            var item = (PurchasableVirtualItem)StoreInfo.GetItemByItemId(itemId);
            if (item.PurchaseType is PurchaseWithVirtualItem price)
            {
                if (GetItemBalance(price.TargetItemId) < price.Amount) throw new InsufficientFundsException(price.TargetItemId);
                TakeItem(price.TargetItemId, price.Amount);
            }
            else if (!Market.paid)
            {
                Debug.Log("Market: purchase of " + itemId + " not paid");
                return;
            }
            if (item is UpgradeVG upgrade) SetUpgrade(upgrade);
            else Change(item, 1);
            StoreEvents.OnItemPurchased(item, "");
        }

        static void SetUpgrade(UpgradeVG upgrade)
        {
            PlayerPrefs.SetInt(Key(upgrade.ItemId), 1);
            PlayerPrefs.SetString(UpgradeKey(upgrade.GoodItemId), upgrade.ItemId);
            StoreEvents.OnGoodUpgrade((VirtualGood)StoreInfo.GetItemByItemId(upgrade.GoodItemId), upgrade);
        }

        public static UpgradeVG GetGoodCurrentUpgrade(string goodItemId)
        {
            string id = PlayerPrefs.GetString(UpgradeKey(goodItemId), "");
            return id == "" ? null : (UpgradeVG)StoreInfo.GetItemByItemId(id);
        }

        /// <summary>Counts the levels up to the current upgrade: 0 before the first.</summary>
        public static int GetGoodUpgradeLevel(string goodItemId)
        {
            int level = 0;
            for (var u = GetGoodCurrentUpgrade(goodItemId); u != null; u = u.PrevItemId == null ? null : (UpgradeVG)StoreInfo.GetItemByItemId(u.PrevItemId)) level++;
            return level;
        }

        /// <summary>Buys the next level of the good's chain; at the end of the chain nothing happens.</summary>
        public static void UpgradeGood(string goodItemId)
        {
            var current = GetGoodCurrentUpgrade(goodItemId);
            var next = current == null
                ? StoreInfo.Goods.OfType<UpgradeVG>().FirstOrDefault(u => u.GoodItemId == goodItemId && u.PrevItemId == null)
                : current.NextItemId == null ? null : (UpgradeVG)StoreInfo.GetItemByItemId(current.NextItemId);
            if (next == null) { Debug.Log("Store: " + goodItemId + " is at its last upgrade"); return; }
            BuyItem(next.ItemId);
        }
    }
}
