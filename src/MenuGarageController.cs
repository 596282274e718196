/*
 * Drives the garage screen for the bike picked by the shared bike-selection menu's
 * currentBikeIndex. It shows the bike's name and price, and shows the buy button only for bikes
 * not yet bought. The upgrade, colour and biker buttons are enabled only for bought bikes. The
 * next and back handlers move the shared index with wrap-around and funnel into ChangeBike, which
 * rebuilds the showcase driver and refreshes the UI. Buying checks the SoomlaManager coin balance
 * and then either sends a store purchase or falls back to bike 0 and the shop. The store's balance
 * events then refresh the coin label and re-run ChangeBike.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Soomla.Store;

public class MenuGarageController : BaseMenuController {
	public Text priceText;
	public Text bikeTitle;
	public Button btnBikeColor;
	public Button btnSelectBiker;
	public Button btnBuy;
	public Button btnAcceleration;
	public Button btnBrake;
	public Button btnHandling;
	public Button btnEngine;
	public Text totalCoin;
	/// <summary>
	/// Index that HandleBackey restores when the player leaves while an unbought bike is on show;
	/// Init and BuyBike set it.
	/// </summary>
	private int previousBikeIndex;
	public Text debugText;

	// Use this for initialization
	void Start () {
		base.Initialize();
      
        // Subscribed once in Start and removed only in OnDestroy, so these handlers keep running
        // while the menu object is disabled.
        StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
        StoreEvents.OnGoodBalanceChanged += onGoodBalanceChanged;
	
       
    }

    void OnEnable()
    {
        // Each time the menu becomes active, the coin label is read afresh from the store balance;
        // the trailing space matches the format used by onCurrencyBalanceChanged.
        totalCoin.text = SoomlaManager.Instance.GetBalance() + " ";
    }

    void OnDestroy()
    {
        StoreEvents.OnCurrencyBalanceChanged -= onCurrencyBalanceChanged;
        StoreEvents.OnGoodBalanceChanged -= onGoodBalanceChanged;
    }
	
	/// <summary>
	/// Starts the showcase play loop on fade-in and stops it on fade-out; other states are ignored,
	/// and nothing happens if the bike-selection menu has no showcase controller.
	/// </summary>
	public override void OnStateChange(MenuState state)
	{
		if(MainMenuManager.Instance.bikeSelectionMenu.showcaseController != null)
		{
			if(state == MenuState.DoFadeIn)
			{
				MainMenuManager.Instance.bikeSelectionMenu.showcaseController.StartPlayLoop();		
			}
			else
			if(state == MenuState.DoFadeOut)
			{
				MainMenuManager.Instance.bikeSelectionMenu.showcaseController.StopPlayLoop();
			}
		}
	}

	void OnDisable()
	{
		// Disabling the component also stops the loop, whether or not a fade-out state change came
		// first.
		if(MainMenuManager.Instance.bikeSelectionMenu.showcaseController != null)
		{
			MainMenuManager.Instance.bikeSelectionMenu.showcaseController.StopPlayLoop();
		}
		
	}
	
	public void OnHomeButtonClicked()
	{
		HandleBackey();
	}
	/// <summary>
	/// Fills the UI for the current index without rebuilding the driver and records that index in
	/// previousBikeIndex. Unlike ChangeBike, it writes the price text even for a bought bike, whose
	/// buy button is hidden.
	/// </summary>
	public void Init()
	{
		BikeInfo bikeInfo = LevelLoadManager.Instance.playerData.bikeInfos[MainMenuManager.Instance.bikeSelectionMenu.currentBikeIndex];
		bikeTitle.text = bikeInfo.BikeName;
		previousBikeIndex = MainMenuManager.Instance.bikeSelectionMenu.currentBikeIndex;
		btnBuy.gameObject.SetActive(!bikeInfo.Bought);
		EnableUpgradeBtn(bikeInfo.Bought);		
		priceText.text = bikeInfo.Price.ToString();
		
	}
	
	

	public void OnNextBikeClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);

		// Missing player data or bike list aborts before the shared index is touched, so the
		// screen stays as it was.
		if (LevelLoadManager.Instance.playerData == null)
		{
			Debug.LogError("Player Data is empty");
			return;
		}

		if (LevelLoadManager.Instance.playerData.bikeInfos == null)
		{
			Debug.LogError("Player Bike Info is empty, Please add bike at LevelloadManager.MotorManager");
			return;
		}

		MainMenuManager.Instance.bikeSelectionMenu.currentBikeIndex++;

		// Example: with 5 bikes and index 4, the increment gives 5, which is >= Length, so the
		// index wraps to 0.
		if (MainMenuManager.Instance.bikeSelectionMenu.currentBikeIndex >= LevelLoadManager.Instance.playerData.bikeInfos.Length)
		{
			MainMenuManager.Instance.bikeSelectionMenu.currentBikeIndex = 0;
		}


		ChangeBike();
	}

	public void OnBackBikeClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button_back);



		// Same guards as OnNextBikeClicked, for the same reason.
		if (LevelLoadManager.Instance.playerData == null)
		{
			Debug.LogError("Player Data is empty");
			return;
		}

		if (LevelLoadManager.Instance.playerData.bikeInfos == null)
		{
			Debug.LogError("Player Bike Info is empty, Please add bike at LevelloadManager.MotorManager");
			return;
		}

		MainMenuManager.Instance.bikeSelectionMenu.currentBikeIndex--;

		// Example: with 5 bikes and index 0, the decrement gives -1, which wraps to Length - 1 =
		// 4.
		if (MainMenuManager.Instance.bikeSelectionMenu.currentBikeIndex < 0)
		{
			MainMenuManager.Instance.bikeSelectionMenu.currentBikeIndex = LevelLoadManager.Instance.playerData.bikeInfos.Length - 1;
		}


		ChangeBike();
	}


	/// <summary>
	/// The driver and info popup are rebuilt from the shared index first, then the same BikeInfo
	/// sets the title and buttons. For a bought bike the price text is left untouched and keeps its
	/// last value.
	/// </summary>
	private void ChangeBike()
	{
		MainMenuManager.Instance.bikeSelectionMenu.CreateDriver();
		MainMenuManager.Instance.popupBikeInfo.UpdateBikeInfo();
		BikeInfo bikeInfo = LevelLoadManager.Instance.playerData.bikeInfos[MainMenuManager.Instance.bikeSelectionMenu.currentBikeIndex];
		bikeTitle.text = bikeInfo.BikeName;
		
		if(bikeInfo.Bought)
		{
			btnBuy.gameObject.SetActive(false);
			EnableUpgradeBtn(true);
		}
		else
		{
			btnBuy.gameObject.SetActive(true);
			EnableUpgradeBtn(false);
			priceText.text = bikeInfo.Price.ToString();
					
		}
	}

	public void OnAccelerationButtonClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		// Each upgrade button loads the popup with its own item kind before showing it, so the
		// popup opens on that item's data.
		MainMenuManager.Instance.popupGarageItemUpgrade.UpdateItemInfo(GameConst.GARAGEBIKEITEM.ACCELERATION);
		MainMenuManager.Instance.ShowPopUpGarageItemUpgrade(true);
       
	}

	public void OnEngineButtonClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		MainMenuManager.Instance.popupGarageItemUpgrade.UpdateItemInfo(GameConst.GARAGEBIKEITEM.ENGINE);
		MainMenuManager.Instance.ShowPopUpGarageItemUpgrade(true);
		
	}
	public void OnBrakeButtonClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		MainMenuManager.Instance.popupGarageItemUpgrade.UpdateItemInfo(GameConst.GARAGEBIKEITEM.BRAKE);
		MainMenuManager.Instance.ShowPopUpGarageItemUpgrade(true);
		
	}
	public void OnHandlingButtonClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		MainMenuManager.Instance.popupGarageItemUpgrade.UpdateItemInfo(GameConst.GARAGEBIKEITEM.HANDLING);
		MainMenuManager.Instance.ShowPopUpGarageItemUpgrade(true);
		
	}
	public void OnBikeColorBtnClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		// Reachable only for bought bikes, because EnableUpgradeBtn controls these buttons'
		// interactable flag.
		MainMenuManager.Instance.ShowMenuSelectBikeColor();
	}
	public void OnSelectBikerClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		MainMenuManager.Instance.ShowMenuSelectBiker();
	}

	public void OnBuyButtonClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		BuyBike();
	}

	/// <summary>
	/// Compares the balance read at call time with the bike's price. Example: with a balance of 300
	/// and a price of 500, the shared index and previousBikeIndex are reset to 0, bike 0 is redrawn
	/// and the shop opens. Otherwise a purchase request is sent for the good matched to the bike's
	/// model, and a model with no case sends nothing. The UI changes later, when the store raises
	/// onGoodBalanceChanged.
	/// </summary>
	void BuyBike()
	{
		BikeInfo bikeInfo = LevelLoadManager.Instance.playerData.bikeInfos[MainMenuManager.Instance.bikeSelectionMenu.currentBikeIndex];
		int balance = SoomlaManager.Instance.GetBalance();
		
		if(balance < bikeInfo.Price)
		{
			MainMenuManager.Instance.bikeSelectionMenu.currentBikeIndex = 0;
			previousBikeIndex = 0;
			ChangeBike();
			MainMenuManager.Instance.ShowMenuShop();
		}
		else
		{
				// Stored before the request so that a back press while the bike is still unbought
				// returns to this bike.
				previousBikeIndex = MainMenuManager.Instance.bikeSelectionMenu.currentBikeIndex;
			switch(bikeInfo.Model)
			{
			case MotoModel.HARLEY:
				SoomlaManager.Instance.BuyItemWithGoods(SoomlaManager.VirtualG.MOTO_HARLEY);
				break;
			case MotoModel.HONDA_1:
				SoomlaManager.Instance.BuyItemWithGoods(SoomlaManager.VirtualG.MOTO_YAMAHA_XSM);
				break;
			case MotoModel.HONDA_CBR:
				SoomlaManager.Instance.BuyItemWithGoods(SoomlaManager.VirtualG.MOTO_HONDA_CBR);
				break;
			case MotoModel.HONDA_CRV:
				SoomlaManager.Instance.BuyItemWithGoods(SoomlaManager.VirtualG.MOTO_HONDA_CRV);
				break;
			case MotoModel.KAWASAKI_ZX7RR:
				SoomlaManager.Instance.BuyItemWithGoods(SoomlaManager.VirtualG.MOTO_KAWASAKI_XZ7RR);
				break;
			
			}
		}			
		
	}

	/// <summary>
	/// While the upgrade popup is faded in, the back key only closes it. Otherwise, if the bike on
	/// show is not bought, the shared index goes back to previousBikeIndex and the driver and info
	/// popup are rebuilt before the bike-selection menu is shown.
	/// </summary>
	public override void HandleBackey()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		if(MainMenuManager.Instance.popupGarageItemUpgrade.currentState == MenuState.DoFadeIn)
		{
			MainMenuManager.Instance.popupGarageItemUpgrade.Show(false);
		}
		else
		{
			BikeInfo bikeInfo = LevelLoadManager.Instance.playerData.bikeInfos[MainMenuManager.Instance.bikeSelectionMenu.currentBikeIndex];
			if(!bikeInfo.Bought)
			{
				MainMenuManager.Instance.bikeSelectionMenu.currentBikeIndex = previousBikeIndex;
				MainMenuManager.Instance.bikeSelectionMenu.CreateDriver();
				MainMenuManager.Instance.popupBikeInfo.UpdateBikeInfo();
			}
			
			GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MainMenuBikeSelection, false);
		}
	}
	

	/// <summary>
	/// Sets one interactable flag on all six customisation buttons; the buy button is handled
	/// separately through SetActive.
	/// </summary>
	private void EnableUpgradeBtn(bool enable)
	{
		btnAcceleration.interactable = enable;
		btnBrake.interactable = enable;
		btnHandling.interactable = enable;
		btnEngine.interactable = enable;
		btnBikeColor.interactable = enable;
		btnSelectBiker.interactable = enable;
		
	}


    /// <summary>
    /// Uses the balance passed by the event instead of querying SoomlaManager; any exception is
    /// logged and swallowed, so it does not escape into the store's event call.
    /// </summary>
    public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded)
    {
        try
        {
            totalCoin.text = balance + " ";
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.Message);
        }
    }

	/// <summary>
	/// Coroutine that waits 0.2 seconds and then redraws the current bike.
	/// </summary>
	IEnumerator ChangeBikeAffterBuy()
	{
			yield return new WaitForSeconds(0.2f);
		ChangeBike();
	}
	public void onGoodBalanceChanged(VirtualGood good, int balance, int amountAdded)
    {
        try
        {
			// Only goods whose IDs match StoreInfo.Goods entries 2 to 6 refresh the garage: the
			// debug label shows the ID and ChangeBike redraws the current bike. Comparisons stop
			// at the first match, and an index error is only logged by the catch.
			if(good.ID == StoreInfo.Goods[2].ItemId || good.ID == StoreInfo.Goods[4].ItemId || good.ID == StoreInfo.Goods[5].ItemId || good.ID == StoreInfo.Goods[3].ItemId || good.ID == StoreInfo.Goods[6].ItemId)
			{
	            debugText.text = "onGoodBalanceChanged:" + good.ID;
				ChangeBike();
			}
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.Message);
        }
    }
}
