/*
 * Holds game-wide enums, PlayerPrefs key names and static runtime state for menus, scenes, sounds,
 * game state and ads. The int properties read and write PlayerPrefs keys with fixed defaults, so
 * their values survive restarts. The plain static fields, such as currentMenu, CurrentScene and
 * the ads and purchase flags, last only for the current run and reset on each launch.
 */
using UnityEngine;

public class GameConst : MonoBehaviour {
    public enum YamahaBikeTexture
    {
        count
    }
    public enum GARAGEBIKEITEM
    {
        ACCELERATION,
        ENGINE,
        BRAKE,
        HANDLING
    }
    /// <summary>
    /// This is a float, so dividing an int level by it gives a fraction (3 / 7.0f is about 0.43)
    /// instead of integer division.
    /// </summary>
    public static float MAX_BIKE_ITEM_LEVEL = 7.0f;
    public static string

            bikeMaterialsPath = "Bikes/",
            bikerMaterialsPath = "Biker/Materials/",
            motoPrefabPath = "Prefab/Motorcycles/";

    public enum LAYER
    {
        Enemy
    }

    public enum GAME_STATE
    {
        NONE,
        IDLE,
        RUNNING,
        STOPPED,
        PAUSED

    };

    public static string STR_GAME_STATE = "gamestate";
    public static string IS_FIRST_DEPLOY_GAME = "isfistdeploy";
    public static string AUTOACC = "autoacc";
    public static string USE_STEER_CONTROL = "usesteercontrol";
    public static string BIKE_UNLOCKED_INDEX = "bikeUnlockedIndex";

    /// <summary>
    /// Runtime copy of the state, which defaults to GAME_STATE.NONE. It is not tied to the
    /// persisted gameState int, so code that needs both in step must set both.
    /// </summary>
    public static GAME_STATE currentGameState;


    public static int gameState
    {
        // Defaults to 0, which is GAME_STATE.NONE when cast. The other values follow enum
        // positions: IDLE 1, RUNNING 2, STOPPED 3, PAUSED 4.
        get { return PlayerPrefs.GetInt(STR_GAME_STATE, 0); }
        set { PlayerPrefs.SetInt(STR_GAME_STATE, value); }
    }
    public static int autoAccelerater
    {
        // autoAccelerater defaults to 1 and useSteerControl to 0 until a value is stored.
        get { return PlayerPrefs.GetInt(AUTOACC, 1); }
        set { PlayerPrefs.SetInt(AUTOACC, value); }
    }
    public static int useSteerControl
    {
        get { return PlayerPrefs.GetInt(USE_STEER_CONTROL, 0); }
        set { PlayerPrefs.SetInt(USE_STEER_CONTROL, value); }
    }
    public static int IsInitPlayerInfo
    {
        get { return PlayerPrefs.GetInt("IsInitPlayerInfo", 0); }
        set { PlayerPrefs.SetInt("IsInitPlayerInfo", value); }
    }

    public static int bikeUnlockedIndex
    {
        // Defaults to 1, not 0, when nothing has been stored.
        get { return PlayerPrefs.GetInt(BIKE_UNLOCKED_INDEX, 1); }
        set { PlayerPrefs.SetInt(BIKE_UNLOCKED_INDEX, value); }
    }

    public static int IsFirstDeployGame
    {
        // Defaults to 1, so an install that never wrote the key reads as a first deploy. The key
        // is spelled "isfistdeploy"; changing that string would make existing installs read 1
        // again.
        get { return PlayerPrefs.GetInt(IS_FIRST_DEPLOY_GAME, 1); }
        set { PlayerPrefs.SetInt(IS_FIRST_DEPLOY_GAME, value); }
    }

    #region GAME MENU LIST 

    /// <summary>
    /// Values are positional from NONE = 0, so inserting an entry shifts the int value of every
    /// later one. Add new entries at the end if values are ever stored or compared as ints.
    /// </summary>
    public enum GameMenu
    {
        NONE,
        //MAIN MENU
        MainMenu,
        MainMenuRegister,
        MainMenuUpdateVersion,

        //MAIN MENU - COMMON 
        MenuBonus,
        MenuCommingSoon,
        MenuContinueGame,
        MenuExitPopup,
        MenuHighScoreController,
        MenuMap,
        MenuMapInfo,
        MenuOption,
        MenuSelectGameMode,
        MenuSelectLevel,
        MenuShop,

        //ACTION PHASE
        IngameBonusController,
        IngameGameClearController,
        IngameGameOverController,
        IngameHUDMenuController,
        IngameMainMenuController,
        IngameMenuOption,
        IngameMenuMap,
        IngameMenuMapInfo,
        IngameHighScoreController,
        IngameMenuShopController,
        IngameNewGameMenu,
        MainMenuBikeSelection,
        MenuGarageController,
        MenuSelectBiker,
        MenuSelectBikeColor,
        RaceResultController,
        MenuSingleRaceSelection,
        MenuChampionship,
        MenuChampionShipDetail,

        MenuSingleRaceTrackDetail,
        MenuChampionshipTrackDetail,
        IngameChampionshipTrackDetail,

        MenuRoomManager,
        MenuWaitingRoomController,
    };
    public static GameMenu currentMenu;

    #endregion

    #region SCENE LIST
    public enum SCENE
    {
        NONE,
        Loading,
        MainMenu,
        ActionPhase,
    };

    /// <summary>
    /// Both start as SCENE.NONE, the zero value, until assigned.
    /// </summary>
    public static SCENE PreviousScene, CurrentScene;
    #endregion

    #region BONUS TYPE

    public enum BonusType
    {
        NONE, SHAREFB, DAILY, UPDATEVERSION, BUYITEM, REMOVEADS, FIRSTLAUNCH
    }

    #endregion

    #region SOUND LIST

    /// <summary>
    /// Positional like GameMenu, so inserting an entry changes the int value of each one after it.
    /// </summary>
    public enum GameSound
    {
        NONE,
        sfx_button,
        sfx_button_back,
        sfx_menu_in,
        sfx_menu_out,

        accident,
        carhit4,
        Coinhit,
        Coinhit2,
        coinPickUp,
        PowerPickup,
        slider,
        slider2,
        trafficLoop,
        weapon_player,

        engine_1_idle,
        engine_1_loop,
        engine_1_start,

        engine_2_idle,
        engine_2_loop,
        engine_2_start,

        engine_3_idle,
        engine_3_loop,
        engine_3_start,

        //GAME SOUND
        beep,
        grunt1,
        grunt2,
        grunt3,
        grunt4,
        grunt5,
        kick,
        punchheavy,
        punchlight,
        punchmiss1,
        punchmiss2,
        brake1,
        brake2,

        switchgear,
        lowcrash,
        idle,
        coincollect,
        appear,

    }

    public enum SOUNDATTACKTYPE
    {
        SOUND_HURT, SOUND_MISS, SOUND_SUCCESS
    }
    #endregion

    #region MUSIC LIST

    public enum GameMusic
    {
        NONE,
        mainmenu,
        ingame
    }

    #endregion
    public enum SceneLoad_PhotonMode
    {
        NOLOAD,
        LOAD,
        LOADED,
        FINISHED
    };
    /// <summary>
    /// GAME_ADS_TIME, the ads timers and the purchase and share flags below are plain statics. They
    /// return to these initial values at each launch, and nothing in this class persists them.
    /// </summary>
    public static int
            GAME_ADS_TIME = 2;
    public static float
            Game_ADS_TIME_INTERVAL = 150.0f;

    public static bool adsShowed;
    public static float adsTimeInterval = 60f;
    /// <summary>
    /// Starts at 0 on each launch; nothing in this class advances or resets it.
    /// </summary>
    public static float adsTimeCount;
    public static float timeDelay = 3f; //In seconds
    public enum Bonus
    {
        NONE
    };

    public static bool isOpenIAP;
    public static bool isRemoveAdsFromIAP;
    public static bool isFBShared;
    public static bool isOutUpdate;
    /// <summary>
    /// This is separate from APIConsts.PRODUCT_NAME, which holds a different string, so code must
    /// name the class to pick one.
    /// </summary>
    public static string PRODUCT_NAME = "heavyweapon";

}
