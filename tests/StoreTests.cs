/*
 * Tests the garage and shop flows: buying bikes, colours, outfits and nitro, upgrading parts, and
 * real-money purchases with their restore. They check gold balances, BikeInfo state and what
 * survives Launch. Every test starts with a registered player, and the balances asserted below
 * imply a starting gold of 5000, which is also the balance left when a purchase is refused. Store
 * and Bike are read fresh at each use, so they see the state after a restart.
 */
using Soomla.Store;
using UnityEngine;
using Xunit;

public class StoreTests : GameTest
{
    public StoreTests() => Register();

    static SoomlaManager Store => SoomlaManager.Instance;
    static BikeInfo Bike(int i) => LevelLoadManager.Instance.playerData.bikeInfos[i];

    [Fact]
    public void ABikeIsBoughtWhenGoldSufficesAndStaysOwnedAfterARestart()
    {
        // 25000 plus the starting 5000 gives 30000; the 5000 left after the buy puts the second
        // bike's price at 25000.
        Store.GiveItem(25000);
        Do("tap MainMenuBikeSelection OnGarageButtonClicked", "tap MenuGarageController OnNextBikeClicked", "tap MenuGarageController OnBuyButtonClicked");
        Assert.Equal(5000, Store.GetBalance());
        Assert.True(Bike(1).Bought);
        // The relaunch checks that ownership and balance were persisted, not just held in memory.
        Launch();
        Assert.True(Bike(1).Bought);
        Assert.Equal(5000, Store.GetBalance());
    }

    [Fact]
    public void BuyingABikeWithTooLittleGoldOpensTheShop()
    {
        Do("tap MainMenuBikeSelection OnGarageButtonClicked", "tap MenuGarageController OnNextBikeClicked", "tap MenuGarageController OnBuyButtonClicked");
        Assert.Equal(5000, Store.GetBalance());
        Assert.False(Bike(1).Bought);
        Assert.Contains("MenuShop:", Screen);
    }

    [Fact]
    public void EachPartUpgradesLevelByLevelToTheMaximumAtTheDataPrices()
    {
        // This is enough gold for every level of all four parts; the starting 5000 is why the
        // expected balance below starts from 1005000.
        Store.GiveItem(1000000);
        Do("tap MainMenuBikeSelection OnGarageButtonClicked");
        foreach (var part in new[] { "OnAccelerationButtonClicked", "OnEngineButtonClicked", "OnBrakeButtonClicked", "OnHandlingButtonClicked" })
        {
            Do("tap MenuGarageController " + part);
            // Seven upgrades per part; each must show the next level number and cost some gold.
            for (int level = 0; level < 7; level++)
            {
                int gold = Store.GetBalance();
                Assert.Contains("Level: " + (level + 1), Screen);
                Do("tap PopUPGarageItemUpgrade OnUpgradeButtonClicked");
                Assert.True(gold > Store.GetBalance());
            }
            Assert.Contains("Level: MAX", Screen);
            Do("tap PopUPGarageItemUpgrade OnCloseButtonClicked");
        }
        var harley = Bike(0);
        Assert.Equal(new[] { 7, 7, 7, 7 }, new[] { harley.torque.currentLevel, harley.accelerFactor.currentLevel, harley.brakeFactor.currentLevel, harley.steerFactor.currentLevel });
        // Seven prices a part, as the data gives them: 500, 450, 350 and 400 gold times the level.
        Assert.Equal(1005000 - 28 * (500 + 450 + 350 + 400), Store.GetBalance());
        Launch();
        Assert.Equal(7, Bike(0).accelerFactor.currentLevel);
    }

    [Fact]
    public void APartWithoutValuesReadsAsUnsetAndItsDecimalsReadTheSameOnAnyCulture()
    {
        // An item with no values gives sentinel results, negative infinity for the value and
        // int.MinValue for the price, with or without a level.
        Assert.Equal(float.NegativeInfinity, new BikeItem().getItemValue());
        Assert.Equal(int.MinValue, new BikeItem().getItemPrice());
        Assert.Equal(int.MinValue, new BikeItem().getItemPrice(0));
        // The current culture is saved and restored in finally, so a failing assertion cannot
        // leave later tests running under German settings.
        var culture = System.Globalization.CultureInfo.CurrentCulture;
        // Under de-DE a comma is the decimal separator, so reading 1.5 at level 1 shows the list
        // is split on commas and each entry is parsed the same regardless of culture.
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        try { Assert.Equal(1.5f, new BikeItem { strItemValue = "1,1.5,2", currentLevel = 1 }.getItemValue()); }
        finally { System.Globalization.CultureInfo.CurrentCulture = culture; }
    }

    [Fact]
    public void AnUpgradeWithTooLittleGoldOpensTheShop()
    {
        // Takes the whole starting 5000, leaving no gold for the engine upgrade.
        Store.TakeItem(5000);
        Do("tap MainMenuBikeSelection OnGarageButtonClicked", "tap MenuGarageController OnEngineButtonClicked", "tap PopUPGarageItemUpgrade OnUpgradeButtonClicked");
        Assert.Equal(0, Bike(0).torque.currentLevel);
        Assert.Contains("MenuShop:", Screen);
    }

    [Fact]
    public void BodyColourAndRiderOutfitAreBought()
    {
        Do("tap MainMenuBikeSelection OnGarageButtonClicked", "tap MenuGarageController OnBikeColorBtnClicked", "tap MenuSelectBikeColor OnNextBtnClicked", "tap MenuSelectBikeColor OnBuyBtnClicked");
        Assert.Equal(1, Bike(0).BodyMatIndex);
        // The drop from 5000 to 4000 means the second body colour cost 1000; the outfit below
        // takes another 1000.
        Assert.Equal(4000, Store.GetBalance());
        Do("tap MenuSelectBikeColor HandleBackey", "tap MenuGarageController OnSelectBikerClicked", "tap MenuSelectBiker OnNextBtnClicked", "tap MenuSelectBiker OnBuyBtnClicked");
        Assert.Equal(1, Bike(0).BikerMatIndex);
        Assert.Equal(3000, Store.GetBalance());
    }

    [Fact]
    public void NitroIsBoughtWithGoldAndRefusedWhenShort()
    {
        Do("tap MainMenuBikeSelection OnShopButtonClicked", "tap MenuShop OnNitroPackage1Click");
        // Package 1 gives 4 nitro for 1000 gold.
        Assert.Equal(4, Store.GetBalance(SoomlaManager.VirtualG.NITRO));
        Assert.Equal(4000, Store.GetBalance());
        Do("tap MenuShop OnNitroPackage2Click");
        Assert.Contains("You don't have enough Gold to buy 5 Nitro.", Screen);
        // 4000 plus 1000 is exactly package 2's price, as the zero balance afterwards shows.
        Store.GiveItem(1000);
        Do("wait 2", "tap MenuShop OnNitroPackage2Click");
        Assert.Equal(9, Store.GetBalance(SoomlaManager.VirtualG.NITRO));
        Assert.Equal(0, Store.GetBalance());
    }

    [Fact]
    public void GoldPacksAndRemoveAdsAreUnpaidAndRestoreRuns()
    {
        // Without a paid market, neither the gold pack nor remove-ads changes anything: the
        // balance stays 5000 and ads stay on.
        Do("tap MainMenuBikeSelection OnShopButtonClicked", "tap MenuShop OnPackage1Click", "tap MenuShop OnRemoveAdsClicked", "tap MenuShop OnRestorePurchaseClicked", "wait 2");
        Assert.Equal(5000, Store.GetBalance());
        Assert.Equal(0, APIConsts.IsRemovedAds);
        Assert.Contains("not paid", Log);
    }

    [Fact]
    public void APaidRemoveAdsHidesTheAds()
    {
        Utils.GenerateKeyIV(out APIConsts.KEY, out APIConsts.IV);
        Market.SetPaid(true);
        Do("tap MainMenuBikeSelection OnShopButtonClicked", "tap MenuShop OnRemoveAdsClicked");
        Assert.Equal(1, APIConsts.IsRemovedAds);
        Assert.Contains("Ads: banner hidden", Log);
        var shop = Object.FindObjectOfType<MenuShop>();
        // The button is forced visible so that hiding it can only come from the restore.
        shop.btnRemoveAds.SetActive(true);
        Do("tap MenuShop OnRestorePurchaseClicked");
        Assert.False(shop.btnRemoveAds.activeSelf);
    }

    [Fact]
    public void TheUpgradeChainEndsAndTheGoodStaysAtItsLastLevel()
    {
        Store.GiveItem(1000000);
        // Nine upgrades against a seven-level chain; the last two must be refused and logged
        // instead of going past level 7.
        for (int i = 0; i < 9; i++) Store.UpgradeGood(SoomlaManager.VirtualG.MOTO_HARLEY_STEER);
        Assert.Equal(7, Store.GetUpgradeLevel(SoomlaManager.VirtualG.MOTO_HARLEY_STEER));
        Assert.Contains("at its last upgrade", Log);
    }
}
