/*
 * Same preview-and-buy flow as the bike colour menu, applied to the biker. The material count
 * comes from the single folder at GameConst.bikerMaterialsPath, not a per-model folder. The edited
 * index is BikeInfo.BikerMatIndex and the price is BikerColorPrice. currentBikerMat holds the
 * owned index that a back-out or failed purchase reverts to.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

public class MenuSelectBiker : BaseMenuController {
	public Text HeadingText;
	public Button btnSelectBiker;
	public Text totalCoin;
	
	private BikeInfo currentbikeInfo;
	private int currentBikerMat;
	private int totalBikerMat;
	
	
	// Use this for initialization
	void Start () {
		base.Initialize();
		HeadingText.text = "Select Biker";
		totalCoin.text = SoomlaManager.Instance.GetBalance() + " ";
	}
	
	public void Init()
	{
		currentbikeInfo = LevelLoadManager.Instance.playerData.bikeInfos[MainMenuManager.Instance.bikeSelectionMenu.currentBikeIndex];
		string path = GameConst.bikerMaterialsPath;
		// Counted again on each Init; indices wrap within 0 to totalBikerMat - 1.
		Material[] materials = Resources.LoadAll<Material>(path);
		totalBikerMat = materials.Length;
		currentBikerMat = currentbikeInfo.BikerMatIndex;
		btnSelectBiker.gameObject.SetActive(false);
		StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
	}
	
	public void OnHomeButtonClicked()
	{
		HandleBackey();	
	}
	
	public void OnNextBtnClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		currentbikeInfo.BikerMatIndex++;
		// Example: with 3 materials, index 2 steps to 3, which is > 2, so it wraps to 0.
		if(currentbikeInfo.BikerMatIndex > totalBikerMat -1)
		{
			currentbikeInfo.BikerMatIndex = 0;
		}
		ChangeBiker();
	}
	
	public void OnPreviousBtnClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		currentbikeInfo.BikerMatIndex--;
		if(currentbikeInfo.BikerMatIndex < 0)
		{
			// Example: with 3 materials, index 0 steps to -1 and wraps to 2.
			currentbikeInfo.BikerMatIndex = totalBikerMat -1 ;
		}
		ChangeBiker();
	}
	
	private void ChangeBiker()
	{
		MainMenuManager.Instance.bikeSelectionMenu.CreateDriver();
		// The price button appears only while the previewed biker differs from the owned one.
		if(currentbikeInfo.BikerMatIndex != currentBikerMat)
		{
			btnSelectBiker.gameObject.SetActive(true);
			Text text = btnSelectBiker.GetComponentInChildren<Text>();
			text.text = currentbikeInfo.BikerColorPrice + " ";
		}
		else
		{
			btnSelectBiker.gameObject.SetActive(false);
		}	
	}


	
	public void OnBuyBtnClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		int balance = SoomlaManager.Instance.GetBalance();
		// A successful charge makes the preview owned; a short balance reverts and redraws the
		// owned biker before the shop opens.
		if(balance >= currentbikeInfo.BikerColorPrice)
		{
			SoomlaManager.Instance.TakeItem(currentbikeInfo.BikerColorPrice);
			btnSelectBiker.gameObject.SetActive(false);
			currentBikerMat = currentbikeInfo.BikerMatIndex;
		}
		else
		{
			currentbikeInfo.BikerMatIndex = currentBikerMat;
			ChangeBiker();
			MainMenuManager.Instance.ShowMenuShop();
		}
	}
	
	public override void HandleBackey()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button_back);
		// Only an unpaid preview is reverted; an owned choice is left as it is.
		if(currentbikeInfo.BikerMatIndex != currentBikerMat)
		{
			currentbikeInfo.BikerMatIndex = currentBikerMat;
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
