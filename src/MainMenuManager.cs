using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Main Menu handler
/// </summary>
public class MainMenuManager : MonoBehaviour
{
    #region Variables

    /// <summary>
    /// Menu register
    /// </summary>
    public MainMenuRegister registerMenu;

    /// <summary>
    /// Menu Menu Update Version
    /// </summary>
    public MainMenuUpdateVersion updateMenu;

    /// <summary>
    /// Menu BikeSelection
    /// </summary>
    public MainMenuBikeSelection bikeSelectionMenu;

    /// <summary>
    /// menu switching game mode
    /// </summary>
    public MenuSelectGameMode selectGameModeMenu;

    /// <summary>
    /// menu high score
    /// </summary>
    public MenuHighScoreController highScoreMenu;

    /// <summary>
    /// menu shop
    /// </summary>
    public MenuShop shopMenu;

    /// <summary>
    /// Menu Option
    /// </summary>
    public MenuOption optionMenu;

    /// <summary>
    /// Menu Garage
    /// </summary>
    public MenuGarageController garageMenu;

    /// <summary>
    /// Popup Garage Item Upgrade
    /// </summary>
    public PopUPGarageItemUpgrade popupGarageItemUpgrade;

    /// <summary>
    /// PopUp BikeInfo
    /// </summary>
    public PopUpBikeInfo popupBikeInfo;

    /// <summary>
    /// menu Selectbike color
    /// </summary>
    public MenuSelectBikeColor selectBikeColorMenu;

    /// <summary>
    /// menu select biker
    /// </summary>
    public MenuSelectBiker selectBikerMenu;

    /// <summary>
    /// singgle race selection menu
    /// </summary>
    public MenuSingleRaceSelection singleRaceSelectionMenu;

    /// <summary>
    /// singgle race detail menu
    /// </summary>
    public MenuSingleRaceTrackDetail singleRaceDetailMenu;

    /// <summary>
    /// ChampionShip selection menu
    /// </summary>
    public MenuChampionship championShipMenu;

    /// <summary>
    /// ChampionShip detail
    /// </summary>
    public MenuChampionShipDetail championShipDetailMenu;

    /// <summary>
    /// track detail
    /// </summary>
    public MenuChampionshipTrackDetail championshipTrackDetailMenu;

    /// <summary>
    /// Room Manager Menu
    /// </summary>
    public MenuRoomManager menuRoomManager;

    /// <summary>
    /// switch to waiting room
    /// </summary>
    public MenuWaitingRoomController menuWaitingRoom;

    /// <summary>
    /// menu raute us
    /// </summary>
    public MenuRateUs menuRateUs;

    /// <summary>
    /// Menus shown by name: exit popup, coming soon, continue, select level, bonus, map, map info
    /// </summary>
    public MenuExitPopup exitPopupMenu;
    public MenuCommingSoon commingSoonMenu;
    public MenuContinueGame continueGameMenu;
    public MenuSelectLevel selectLevelMenu;
    public MenuBonus bonusMenu;
    public MenuMap mapMenu;
    public MenuMapInfo mapInfoMenu;

    /// <summary>
    /// List Menu
    /// </summary>
    private List<BaseMenuController> menulist;

    /// <summary>
    /// Current Menu
    /// </summary>
    private BaseMenuController currentMenu;

    #endregion

    /// <summary>
    /// Instance Class
    /// </summary>
    private static MainMenuManager _instance = null;
    /// <summary>
    /// Returns null until an instance has run Awake, so callers from other objects' Awake may see
    /// null.
    /// </summary>
    public static MainMenuManager Instance
    {
        get
        {
            return _instance;
        }
    }

    /// <summary>
    /// Keeps one manager; a second copy destroys its own GameObject and returns before replacing
    /// the instance.
    /// </summary>
    private void Awake()
    {
        //gameobject already exist
        if(_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        _instance = this;
    }

    #region Unity functions

    /// <summary>
    /// Unity function
    /// </summary>
    void Start()
    {
        // Initialize must run first: ShowMenu's delayed path and the back key rely on menulist and
        // currentMenu being set.
        Initialize();
        ShowMenu();
    }

    /// <summary>
    /// Unity function
    /// </summary>
    void Update()
    {
        // Runs every frame, so the back key can act as soon as Start has set currentMenu.
        HandleBackkey();
    }

    #endregion

    #region General functions

    /// <summary>
    /// Initialize data
    /// </summary>
    void Initialize()
    {
        //set menu
        menulist = new List<BaseMenuController>();
        // ShowMenu matches entries by class name against the GameMenu value, so a menu missing
        // from this list is never faded in or out by ShowMenu.
        menulist.Add(bikeSelectionMenu);
        menulist.Add(registerMenu);
        menulist.Add(updateMenu);
        menulist.Add(selectGameModeMenu);
        menulist.Add(highScoreMenu);
        menulist.Add(shopMenu);
        menulist.Add(optionMenu);
        menulist.Add(garageMenu);
        menulist.Add(selectBikeColorMenu);
        menulist.Add(selectBikerMenu);
        menulist.Add(singleRaceSelectionMenu);
        menulist.Add(championShipMenu);
        menulist.Add(championShipDetailMenu);
        menulist.Add(singleRaceDetailMenu);
        menulist.Add(championshipTrackDetailMenu);
        menulist.Add(menuRateUs);
        menulist.Add(menuRoomManager);
        menulist.Add(menuWaitingRoom);
        menulist.Add(exitPopupMenu);
        menulist.Add(commingSoonMenu);
        menulist.Add(continueGameMenu);
        menulist.Add(selectLevelMenu);
        menulist.Add(bonusMenu);
        menulist.Add(mapMenu);
        menulist.Add(mapInfoMenu);

        // Starting menu for the back key before any ShowMenu call has changed it.
        currentMenu = bikeSelectionMenu;

        //load player data
        LevelLoadManager.Instance.SynWithStore();

        //init level money
        if (GameConst.IsFirstDeployGame > 0)
        {
            // First-deploy starting balance of 5000 and 3 nitro, given once because the flag is
            // cleared right after.
            SoomlaManager.Instance.GiveItem(5000);
            SoomlaManager.Instance.GiveItem(SoomlaManager.VirtualG.NITRO, 3);
            GameConst.IsFirstDeployGame = 0;
        }
    }

    /// <summary>
    /// at first, it will show menu
    /// </summary>
    void ShowMenu()
    {
        // Runs as a coroutine so the one-second wait does not block Start.
        StartCoroutine(ShowMenuWithDelay());
    }

    IEnumerator ShowMenuWithDelay()
    {
        // Waits one second before the first menu appears.
        yield return new WaitForSeconds(1);
        GameHelper.Instance.soundManager.StopSounds(enmSoundType.SOUND);

        GameHelper.Instance.AdManager.ShowBanner(AdPosition.TOP, Screen.width, Screen.height / 10);
        // A positive user id means the user is already registered on the server.
        if (APIConsts.userid > 0)
        {
            bool isFirstTime = false;

            // Only the first pass after launch checks the date; the flag is cleared so returning
            // to this menu skips it.
            if (APIConsts.isFirstLaunch)
            {
                isFirstTime = true;
                APIConsts.isFirstLaunch = false;

                // The yyyy-MM-dd string changes once per local calendar day, so the daily counters
                // reset at most once a day.
                string currentDate = System.DateTime.Now.ToString("yyyy-MM-dd");

                if (APIConsts.lastDatePlay != currentDate)
                {
                    APIConsts.lastDatePlay = currentDate;
                    APIConsts.dailyPlay = 0;
                    APIConsts.IsDailyShowRateus = APIConsts.FALSE;
                    APIConsts.IsAbleToShowRateUs = APIConsts.FALSE;
                }
            }

            // The update notice shows only on the first pass after launch; later passes go
            // straight to the main menu.
            if (GameConst.isOutUpdate)
            {
                if (isFirstTime)
                {
                    ShowUpdateVersion();
                }
                else
                {
                    ShowMainMenu();
                }
            }
            else
            {
                ShowMainMenu();
            }

            // Rate-us shows only when allowed, not turned off for good, not yet shown today and
            // not already rated.
            if (APIConsts.IsAbleToShowRateUs == APIConsts.TRUE && APIConsts.NeverShowRateUsAgain == APIConsts.FALSE && APIConsts.IsDailyShowRateus == APIConsts.FALSE && APIConsts.IsRateUs == APIConsts.FALSE)
            {
                menuRateUs.Show();
            }
        }
        else if (APIConsts.userName != string.Empty)//let register again
        {
            CreateUser();
            ShowMainMenu();
        }
        else
        {
            // Neither id nor name: the player has not signed up yet.
            ShowRegisterMenu();
        }
    }

    public void ShowUpdateVersion()
    {
        GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MainMenuUpdateVersion, false);
    }

    /// <summary>
    /// Show bike seclction menu
    /// </summary>
    public void ShowMainMenu()
    {
        // Errors are logged, not thrown, so a failed menu switch does not stop the caller.
        try
        {
            GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MainMenuBikeSelection, false);
            ShowPopUpBikeInfo(true);
        }
        catch (System.Exception ex)
        {
            Debug.LogError(ex.Message);
        }
    }

    public void ShowRegisterMenu()
    {
        try
        {
            GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MainMenuRegister, false);
        }
        catch (System.Exception ex)
        {
            Debug.LogError(ex.Message);
        }
    }

    public void ShowMenuComingSoon()
    {
        GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MenuCommingSoon, false);
    }

    public void ShowMenuContinueGame()
    {
        GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MenuContinueGame, false);
    }

    public void ShowMenuExitPopup()
    {
        GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MenuExitPopup, false);
    }

    public void ShowMenuOption()
    {
        GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MenuOption, false);
    }

    public void ShowMenuSelectGameMode()
    {
        GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MenuSelectGameMode, false);

        ShowPopUpBikeInfo(false);
    }

    public void ShowMenuSelectLevel()
    {
        GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MenuSelectLevel, false);
    }

    public void ShowMenuShop()
    {
        // The bike info popup is hidden before the shop opens so it does not sit over it.
        popupBikeInfo.gameObject.SetActive(false);
        GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MenuShop, false);
    }

    public void ShowMenuBikeSelection()
    {
        GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MainMenuBikeSelection, false);
        ShowPopUpBikeInfo(true);
    }

    /// <summary>
    /// showing high score menu
    /// </summary>
    public void ShowMenuHighScore()
    {
        GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MenuHighScoreController, false);
    }

    /// <summary>
    /// Showing garage menu
    /// </summary>
    public void ShowMenuGarage()
    {
        // Init runs before showing so the garage shows current data.
        garageMenu.Init();
        GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MenuGarageController, false);
    }

    public void ShowMenuSingleRaceSelection()
    {
        // Race items are rebuilt before the menu shows, so the list reflects current unlocks.
        RaceSelectionManager.Instance.singleRaceMenu.BuildItemData();
        GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MenuSingleRaceSelection, false);
    }
    public void ShowMenuSingleRaceDetail()
    {
        RaceSelectionManager.Instance.singleRaceDetailMenu.BuildDataView();
        GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MenuSingleRaceTrackDetail, false);
    }

    public void ShowMenuChamionShipSelection()
    {
        RaceSelectionManager.Instance.championShipMenu.BuildItemData();
        GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MenuChampionship, false);
    }

    public void ShowMenuChampionShipDetail()
    {
        RaceSelectionManager.Instance.championShipDetailMenu.BuildItemData();
        GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MenuChampionShipDetail, false);
    }

    public void ShowMenuChampionShipTrackDetail()
    {
        GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MenuChampionshipTrackDetail, false);
    }

    /// <summary>
    /// show popup garage item upgrade
    /// </summary>
    /// <param name="show"></param>
    public void ShowPopUpGarageItemUpgrade(bool show)
    {
        popupGarageItemUpgrade.Show(show);
    }

    /// <summary>
    /// show popup bike info
    /// </summary>
    /// <param name="show"></param>
    public void ShowPopUpBikeInfo(bool show)
    {
        popupBikeInfo.gameObject.SetActive(show);
    }

    /// <summary>
    /// show bike color menu
    /// </summary>
    public void ShowMenuSelectBikeColor()
    {
        selectBikeColorMenu.Init();
        GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MenuSelectBikeColor, false);
    }

    /// <summary>
    /// show menu select biker
    /// </summary>
    public void ShowMenuSelectBiker()
    {
        selectBikerMenu.Init();
        GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MenuSelectBiker, false);
    }

    /// <summary>
    /// show server room manager
    /// </summary>
    public void ShowRoomManager()
    {
        // Connection starts when the room menu is opened.
        menuRoomManager.ConnectToServer();

        GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MenuRoomManager, false);
    }

    /// <summary>
    /// show waiting room
    /// </summary>
    public void ShowWaitingRoom()
    {
        menuWaitingRoom.BuildDataView();

        GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MenuWaitingRoomController, false);
    }

    /// <summary>
    /// show menu by name
    /// </summary>
    /// <param name="menuName"></param>
    /// <param name="state"></param>
    public void ShowMenu(GameConst.GameMenu menuName, MenuState state = MenuState.DoFadeIn)
    {
        // Every listed menu except the match fades out; the match gets the requested state.
        foreach (BaseMenuController item in menulist)
        {
            if (item.GetType().Name != menuName.ToString())
            {
                item.DoFadeOut();
            }
            else
            {
                item.HandleMenuState(state);
                // Only a fade-in makes the menu current, so other states leave the back key on the
                // previous menu.
                if (state == MenuState.DoFadeIn)
                    currentMenu = item;
            }
        }
    }

    /// <summary>
    /// create user
    /// </summary>
    private void CreateUser()
    {
        try
        {
            // Errors are logged so a failed call does not stop the menu flow.
            GameHelper.Instance.AltaRix.CreateUserInServer(APIConsts.deviceid, APIConsts.userName);
        }
        catch (System.Exception ex)
        {
            Debug.LogError(ex.Message);
        }
    }

    /// <summary>
    /// handle back key
    /// </summary>
    private void HandleBackkey()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Back is ignored while sign-up or the update notice is showing, so they cannot be
            // skipped, and while the rate-us prompt shows, which closes itself on back.
            if(registerMenu.currentState == MenuState.DoFadeIn
                || updateMenu.currentState == MenuState.DoFadeIn
                || menuRateUs.currentState == MenuState.DoFadeIn) {
                return;
            }
            currentMenu.HandleBackey();
        }
    }
    #endregion
}
