/*
 * Runs the in-game shop screen: it shows the gold and nitro balances, passes package buys,
 * nitro-for-gold buys, ad removal and purchase restore to SoomlaManager, and reacts to the store's
 * balance and transaction events. Start subscribes the handlers and OnDestroy removes them, so the
 * menu only hears events between those two calls. A purchase click sets IsPlayCollectSound and the
 * next currency-balance event consumes it, so the coin sound plays once per click. The gold count
 * is animated by a coroutine and then re-read from the store, while the nitro count is simply
 * re-read. BikePopupMenu is hidden while this menu is enabled and shown again when it is disabled.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Soomla.Store;
using System;

public class MenuShop : BaseMenuController
{
    /// <summary>
    /// Local display copy of gold. UpdateTotalCoin steps it up during the animation and then
    /// overwrites it with the store value.
    /// </summary>
    private int goldBalance;
    private int nitroBalance;
    /// <summary>
    /// Set by the package clicks and the single-nitro click, and cleared by
    /// onCurrencyBalanceChanged after the coin sound plays. OnNitroPackage2Click does not set it.
    /// </summary>
    private bool IsPlayCollectSound;
    public GameObject BikePopupMenu;
    //===== UI
    public Text totalCoin;
    public Text totalNitro;
    public Text ErrorMessage;
    public GameObject btnRemoveAds;
    public GameObject btnRetransaction;
    /// <summary>
    /// Events are registered before LocalInitialize reads the balances.
    /// </summary>
    void Start()
    {
        base.Initialize();
        RegisterEvent();
        LocalInitialize();

    }

    private void LocalInitialize()
    {
        // GetBalance with no argument feeds the gold display, and the NITRO overload feeds the
        // nitro display.
        goldBalance = SoomlaManager.Instance.GetBalance();
        nitroBalance = SoomlaManager.Instance.GetBalance(SoomlaManager.VirtualG.NITRO);
        totalCoin.text = goldBalance + " ";
        totalNitro.text = nitroBalance + string.Empty;
        // The restore button starts hidden. Only the ad-removal handlers below touch it again, and
        // they also set it hidden.
        btnRetransaction.SetActive(false);
    }

    void RegisterEvent()
    {
        // StoreEvents is accessed through its type, so these static events keep a reference to
        // this menu until UnRegisterEvent removes it.
        StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
        StoreEvents.OnGoodBalanceChanged += onGoodBalanceChanged;
        SoomlaManager.Instance.OnRemoveAdsFinished += OnRemoveAdsFinished;
        StoreEvents.OnRestoreTransactionsFinished += OnRestoreTransactionFinished;
    }

    void UnRegisterEvent()
    {
        StoreEvents.OnCurrencyBalanceChanged -= onCurrencyBalanceChanged;
        StoreEvents.OnGoodBalanceChanged -= onGoodBalanceChanged;
        SoomlaManager.Instance.OnRemoveAdsFinished -= OnRemoveAdsFinished;
        StoreEvents.OnRestoreTransactionsFinished -= OnRestoreTransactionFinished;
    }

    /// <summary>
    /// Counts the gold display up in 10 steps of 0.01 s, adding amount/10 each step with integer
    /// division. For amount 250 each step adds 25. For amount 5 each step adds 0, so nothing moves
    /// until the final resync. A negative amount steps downward.
    /// </summary>
    IEnumerator UpdateTotalCoin(int amount)
    {
        int factor = amount / 10;
        totalCoin.text = goldBalance.ToString();
        for (var i = 0; i < 10; i++)
        {
            yield return new WaitForSeconds(0.01f);
            goldBalance = goldBalance + factor;
            totalCoin.text = goldBalance + " ";
        }
        // The final read from the store replaces the stepped value, so any remainder lost in
        // amount/10 does not stay on screen.
        goldBalance = SoomlaManager.Instance.GetBalance();
        totalCoin.text = goldBalance + " ";
    }

    IEnumerator UpdateTotalNitro(int amount)
    {
        // The nitro display is not animated. It is set directly from the store's NITRO balance.
        nitroBalance = SoomlaManager.Instance.GetBalance(SoomlaManager.VirtualG.NITRO);
        totalNitro.text = nitroBalance + string.Empty;
        yield return new WaitForSeconds(0.1f);
    }

    void OnEnable()
    {
        BikePopupMenu.SetActive(false);
    }

    void OnDisable()
    {
        BikePopupMenu.SetActive(true);
    }

    public override void HandleBackey()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button_back);
        MainMenuManager.Instance.ShowMenuBikeSelection();
        BikePopupMenu.SetActive(true);
    }

    /// <summary>
    /// The four package buttons differ only in the index they pass to BuyItemWithCurrency: 0, 1, 2
    /// and 3.
    /// </summary>
    public void OnPackage1Click()
    {
        IsPlayCollectSound = true;
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        SoomlaManager.Instance.BuyItemWithCurrency(0);

    }

    public void OnPackage2Click()
    {
        IsPlayCollectSound = true;
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        SoomlaManager.Instance.BuyItemWithCurrency(1);
    }

    public void OnPackage3Click()
    {
        IsPlayCollectSound = true;
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        SoomlaManager.Instance.BuyItemWithCurrency(2);
    }

    public void OnPackage4Click()
    {
        IsPlayCollectSound = true;
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        SoomlaManager.Instance.BuyItemWithCurrency(3);
    }

    public void OnNitroPackage1Click()
    {
        IsPlayCollectSound = true;
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        // Checks the cached goldBalance against the NITRO price, cast from the VirtualGoodPrice
        // enum, before asking the store to buy.
        if (goldBalance >= (int)VirtualGoodPrice.NITRO)
        {
            SoomlaManager.Instance.BuyItemWithGoods(SoomlaManager.VirtualG.NITRO);
        }
        else
        {
            ShowErrorMessage("You don't have enough Gold to buy 1 Nitro.");
        }
    }

    public void OnNitroPackage2Click()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        if (goldBalance >= (int)VirtualGoodPrice.NITRO5)
        {
            // Checks once against the NITRO5 price, then makes five separate single-NITRO
            // purchases.
            for (int i = 0; i < 5; i++)
                SoomlaManager.Instance.BuyItemWithGoods(SoomlaManager.VirtualG.NITRO);
        }
        else
        {
            ShowErrorMessage("You don't have enough Gold to buy 5 Nitro.");
        }
    }

    public void OnRemoveAdsClicked()
    {
        try
        {
            // When IsRemovedAds is already above zero, no purchase is started and only the buttons
            // and the top banner are hidden. Otherwise RemoveAds starts the purchase, and its
            // outcome comes back through OnRemoveAdsFinished.
            if (APIConsts.IsRemovedAds > 0)
            {
                btnRemoveAds.SetActive(false);
                btnRetransaction.SetActive(false);
                GameHelper.Instance.AdManager.HideBanner(AdPosition.TOP);
            }
            else
            {
                SoomlaManager.Instance.RemoveAds();
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }
    }

    public void OnRestorePurchaseClicked()
    {
        try
        {
            SoomlaManager.Instance.RestorePurchases();
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }
    }

    public void OnRemoveAdsFinished()
    {
        try
        {
            // Hides the same buttons and banner as OnRemoveAdsClicked, but only once IsRemovedAds
            // has become positive.
            if (APIConsts.IsRemovedAds > 0)
            {
                btnRemoveAds.SetActive(false);
                btnRetransaction.SetActive(false);
                GameHelper.Instance.AdManager.HideBanner(AdPosition.TOP);
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }
    }

    public void OnRestoreTransactionFinished(bool success)
    {
        try
        {
            // The decision rests only on IsRemovedAds, not on the success argument, so a restore
            // that brings back ad removal hides the ad controls.
            if (APIConsts.IsRemovedAds > 0)
            {
                btnRemoveAds.SetActive(false);
                btnRetransaction.SetActive(false);
                GameHelper.Instance.AdManager.HideBanner(AdPosition.TOP);
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }
    }

    //===  EVENT handle
    public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded)
    {
        try
        {
            // The shop count animates from its cached value, while the bike selection menu's count
            // is set straight to the new balance.
            StartCoroutine(UpdateTotalCoin(amountAdded));
            MainMenuManager.Instance.bikeSelectionMenu.totalCoin.text = balance + " ";
            //play collect coin sound
            if (IsPlayCollectSound)
            {
                // Plays the coin sound only after a click here; the flag is then cleared so later
                // balance changes stay silent.
                Utils.PlaySound(GameConst.GameSound.coincollect);
                IsPlayCollectSound = false;
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }
    }

    public void onGoodBalanceChanged(VirtualGood good, int balance, int amountAdded)
    {
        try
        {
            // Only the nitro good updates this menu; other goods are ignored.
            if (good.ItemId == InAppAssets.NITRO_ID)
            {
                // The nitro sound plays on every nitro balance change, whether or not it came from
                // a click.
                StartCoroutine(UpdateTotalNitro(amountAdded));
                //play nitro sound
                Utils.PlaySound(GameConst.GameSound.coinPickUp);
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }
    }
    void OnDestroy()
    {
        // Removes the subscriptions made in Start so the static events stop calling into a
        // destroyed menu.
        UnRegisterEvent();
    }

    void ShowErrorMessage(string msg)
    {
        StartCoroutine(ShowMessage(msg));
    }

    /// <summary>
    /// Shows the error text for 5 seconds. Each call starts its own coroutine, so when calls
    /// overlap, the first timer to finish hides the panel.
    /// </summary>
    IEnumerator ShowMessage(string msg)
    {
        ErrorMessage.gameObject.SetActive(true);
        ErrorMessage.text = msg;
        yield return new WaitForSeconds(5.0f);
        ErrorMessage.gameObject.SetActive(false);
    }
}
