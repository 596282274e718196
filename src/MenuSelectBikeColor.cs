/*
 * Lets the player preview and buy a body colour for the current bike. Init counts the body
 * materials for the bike's model and stores the owned index in currentBikeColor. Next and previous
 * edit BikeInfo.BodyMatIndex directly, wrapping around, and rebuild the driver as a preview.
 * Buying charges BodyColorPrice and makes the preview the owned colour, while leaving without
 * buying restores the owned index.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

public class MenuSelectBikeColor : BaseMenuController {

	public Text HeadingText;
	public Button btnSelectBiker;
	public Text totalCoin;

	private BikeInfo currentbikeInfo;
	/// <summary>
	/// Colour index the player owns; any BodyMatIndex different from it is an unpaid preview.
	/// </summary>
	private int currentBikeColor;
	private int bikeColorCount;
	
	
	// Use this for initialization
	void Start () {
		base.Initialize();
		HeadingText.text = "Select Bike Color";
		totalCoin.text = SoomlaManager.Instance.GetBalance() + " ";

	}
	
	public void Init()
	{
		currentbikeInfo = LevelLoadManager.Instance.playerData.bikeInfos[MainMenuManager.Instance.bikeSelectionMenu.currentBikeIndex];
		string path = GameConst.bikeMaterialsPath + currentbikeInfo.Model + "/Materials/body/";
		Material[] materials = Resources.LoadAll<Material>(path);
		bikeColorCount = materials.Length;
		currentBikeColor = currentbikeInfo.BodyMatIndex;
		btnSelectBiker.gameObject.SetActive(false);
		// Subscribed on each Init and removed in OnDisable, so the coin label follows balance
		// changes only after Init has run for this showing.
		StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
	}
	
	public void OnHomeButtonClicked()
	{
		HandleBackey();	
	}
	
	public void OnBuyBtnClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		int balance = SoomlaManager.Instance.GetBalance();
		// Example: with a balance of 120 and a price of 100, 100 is taken and the previewed colour
		// becomes owned. With a balance of 80, the preview reverts to the owned colour and the
		// shop opens.
		if(balance >= currentbikeInfo.BodyColorPrice)
		{
			SoomlaManager.Instance.TakeItem(currentbikeInfo.BodyColorPrice);
			btnSelectBiker.gameObject.SetActive(false);
			currentBikeColor = currentbikeInfo.BodyMatIndex;
		}
		else
		{
			currentbikeInfo.BodyMatIndex = currentBikeColor;
			ChangeBodyMat();
			
			MainMenuManager.Instance.ShowMenuShop();
		}
	}
	
	public void OnNextBtnClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		currentbikeInfo.BodyMatIndex++;
		// Example: with 4 colours, index 3 steps to 4, which is > 3, so it wraps to 0.
		if(currentbikeInfo.BodyMatIndex > bikeColorCount -1)
		{
			currentbikeInfo.BodyMatIndex = 0;
		}
		ChangeBodyMat();
	}
	
	public void OnPreviousBtnClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		currentbikeInfo.BodyMatIndex--;
		if(currentbikeInfo.BodyMatIndex < 0)
		{
			currentbikeInfo.BodyMatIndex = bikeColorCount -1 ;
		}
		ChangeBodyMat();
	}
	
	/// <summary>
	/// Rebuilds the driver from the edited BikeInfo, then shows the price button only while the
	/// preview differs from the owned colour.
	/// </summary>
	public void ChangeBodyMat()
	{
		MainMenuManager.Instance.bikeSelectionMenu.CreateDriver();
		if(currentbikeInfo.BodyMatIndex != currentBikeColor)
		{
			btnSelectBiker.gameObject.SetActive(true);
			Text text = btnSelectBiker.GetComponentInChildren<Text>();
			text.text = currentbikeInfo.BodyColorPrice.ToString() + " ";
		}
		else
		{
			btnSelectBiker.gameObject.SetActive(false);
		}
	}
	
	public override void HandleBackey()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button_back);
		// Only an unpaid preview is reverted, and the driver is rebuilt before the garage is shown
		// again.
		if(currentbikeInfo.BodyMatIndex != currentBikeColor)
		{
			currentbikeInfo.BodyMatIndex = currentBikeColor;
			MainMenuManager.Instance.bikeSelectionMenu.CreateDriver();
		}
		
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MenuGarageController, false);
	}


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


    void OnDisable()
    {
        StoreEvents.OnCurrencyBalanceChanged -= onCurrencyBalanceChanged;
    }
}
