using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

/// <summary>
/// The root of the main menu: the bike on show, the gold, and the buttons to every other menu.
/// </summary>
public class MainMenuBikeSelection : BaseMenuController
{
    /// <summary>
    /// Index of the bike on show in the player's bikes.
    /// </summary>
    public int currentBikeIndex;

    public Text totalCoin;

    /// <summary>
    /// Turns the bike on show; the preview bike is built under it.
    /// </summary>
    public ShowcaseController showcaseController;

    private GameObject driver;

    public BikeInfo currentbikeInfo
    {
        get
        {
            return LevelLoadManager.Instance.playerData.bikeInfos[currentBikeIndex];
        }
    }

    void Start()
    {
        base.Initialize();
        StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
        currentBikeIndex = LevelLoadManager.Instance.playerMotoSelectedIndex;
        totalCoin.text = SoomlaManager.Instance.GetBalance() + " ";
        CreateDriver();
    }

    void OnEnable()
    {
        if (SoomlaManager.Instance != null)
        {
            totalCoin.text = SoomlaManager.Instance.GetBalance() + " ";
        }
    }

    void OnDestroy()
    {
        StoreEvents.OnCurrencyBalanceChanged -= onCurrencyBalanceChanged;
    }

    public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded)
    {
        totalCoin.text = balance + " ";
    }

    /// <summary>
    /// Rebuilds the preview of the bike on show with its body colour and rider outfit.
    /// </summary>
    public void CreateDriver()
    {
        if (driver != null)
        {
            Destroy(driver);
        }
        BikeInfo bikeInfo = currentbikeInfo;
        driver = MotoManager.CreateBike(bikeInfo.Model, showcaseController.transform);
        // The preview only shows the bike, so the riders' controllers go at once.
        foreach (BaseMotoController controller in driver.GetComponents<BaseMotoController>())
        {
            DestroyImmediate(controller);
        }
        driver.transform.SetParent(showcaseController.transform);
        EngineController engine = driver.GetComponent<EngineController>();
        engine.enabled = false;
        MotoManager.ChangeMotoSkin(engine, bikeInfo.BodyMatIndex, bikeInfo.BikerMatIndex);
    }

    public override void OnStateChange(MenuState state)
    {
        if (state == MenuState.DoFadeIn)
        {
            showcaseController.StartPlayLoop();
        }
        else
        {
            showcaseController.StopPlayLoop();
        }
    }

    /// <summary>
    /// Races with the bike on show when it is owned, otherwise with the last owned one chosen.
    /// </summary>
    public void OnPlayButtonClicked()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        if (currentbikeInfo.Bought)
        {
            LevelLoadManager.Instance.playerMotoSelectedIndex = currentBikeIndex;
        }
        MainMenuManager.Instance.ShowMenuSelectGameMode();
    }

    public void OnGarageButtonClicked()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        MainMenuManager.Instance.ShowMenuGarage();
    }

    public void OnShopButtonClicked()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        MainMenuManager.Instance.ShowMenuShop();
    }

    public void OnHighScoreButtonClicked()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        MainMenuManager.Instance.ShowMenuHighScore();
        MainMenuManager.Instance.highScoreMenu.GetTopHighScore();
    }

    public void OnOptionButtonClicked()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        MainMenuManager.Instance.ShowMenuOption();
    }

    public void OnMultiplayerButtonClicked()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        MainMenuManager.Instance.ShowRoomManager();
    }

    /// <summary>
    /// At the root, back asks whether to quit.
    /// </summary>
    public override void HandleBackey()
    {
        GameHelper.Instance.menuManager.Back(GameConst.GameMenu.NONE, false);
    }
}
