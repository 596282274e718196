/*
 * Holds app-wide constants and a static layer over Unity's PlayerPrefs. Each property reads or
 * writes one stored key with a fixed default, so game code can keep player, score and settings
 * values without calling PlayerPrefs directly. Writes go through PlayerPrefs.Set* and reach
 * storage when SaveGame calls PlayerPrefs.Save. The remove-ads flag and the gold total are kept as
 * strings: they are written through Utils.Encrypt and read back through Utils.Decrypt with KEY and
 * IV, then parsed to an int that falls back to 0. Every member is static, so no component instance
 * is needed to use them.
 */
using UnityEngine;

public class APIConsts : MonoBehaviour
{
	/// <summary>
	/// PlayerPrefs has no bool setter, so flags such as isShield or soundEnabled are stored as
	/// ints, and these give the 1 and 0 to compare against.
	/// </summary>
	public static int TRUE = 1,FALSE = 0;

	public enum PLATFORM {
		EDITOR,
		ANROID,
		IOS,		
		WINDOW_PHONE,
	}; 

	/// <summary>
	/// NONE is 0, which matches the default of gameMode, so on a fresh install the stored int casts
	/// to GameMode.NONE.
	/// </summary>
	public enum GameMode
	{
		NONE = 0,
		SINGLE_RACE = 1,
		CHAMPION_SHIP = 2
	};
	
	public enum GameStatus
	{		
		IDLE = 0,
		RUNNING = 1,	
		ALERTING = 2,
		PAUSED = 3,
		ABORTED = 4,
		STOPPED = 5
	};
	
	/// <summary>
	/// These values are explicit, so casting GameLevel.HARD to int gives 50, not 2. Any int stored
	/// in or compared with gameLevel must use these numbers rather than positions.
	/// </summary>
	public enum GameLevel
	{		
		EASY = 10, 
		NORMAL = 20,
		HARD = 50
		
	}
	public static bool ISAMAZONBUILD = false;
	/// <summary>
	/// Most of the PLAYER INFO names below are the PlayerPrefs keys read by the properties further
	/// down. Renaming one leaves any value saved under the old key unread, so existing installs
	/// fall back to the default.
	/// </summary>
	public static string
			PRODUCT_NAME = "gangsterracing",
			APIKEY = "YOUR_API_KEY",
			SECRET_KEY = "YOUR_SECRET_KEY",

			KEY = "YOUR_ENCRYPTION_KEY",
			IV = "YOUR_ENCRYPTION_IV",
			ENCRYPT_VALUE_ZERO = "ew+KVEUlEWsh+dor+Ln2oA==",
			ENCRYPT_VALUE_ONE = "UAiOnQOxnToamuQAJcNvow==",
			STRING_EMPTY = string.Empty,
			
			//PLAYER INFO
			DEVICEID = "deviceid",
			USERNAME = "username",
			USERID = "userid",
			HIGH_SCORE = "highscore",
			HIGH_TIME = "hightime",
			GAME_MODE = "GameMode",
			GAME_LEVEL = "gamelevel",
			GAME_LEVEL_END_SCORE = "LevelEndScore",
			GAME_LEVEL_TARGET = "Target",
			IS_SHIELD = "isShield",
			IS_BOMB = "isBomb",
			IS_BONUS = "isBonus",
			TOTAL_PLAY = "totalplay",
			DAILY_PLAY = "dailyplay",		
			LAST_DATE_PLAY = "lastdateplay",
			GAME_SOUND = "Sound",
			GAME_MUSIC = "Music",
			GAME_VERSION = "GameVersion",
			GAME_DETAIL = "GameDetail",
			CONTROL_OPTION = "ControlOption",
			REMOVED_ADS = "RemovedAds",
			GOLD_TOTAL = "GoldTotal",

			//GAME VERSION
			GAME_VERSION_DEFAULT_IOS = "100",
			GAME_VERSION_DEFAULT_ANDROID = "100",
			GAME_VERSION_DEFAULT_WINDOW = "100",
			
			//SERVER INFO
			SERVER_URL = "https://api.example/gameapi/",
			DEFAULT_EMAIL = "default@email.com",
			DEFAULT_PASSWORD = "123456",
			GAME_DEFAULT_NAME ="Your Name",
			
			HOME_URL = "http://www.studio.example",
			SHARE_PICTURE_URL = "http://www.studio.example/publicimage/share.jpg",
			RALLARIA_ANDROID_URL = "http://www.studio.example/index.php/android/game",
			RALLARIA_IOS_URL = "http://www.studio.example/index.php/android/game",
			
			//RATE APP
			ANDROID_RATE_LINK = "https://play.google.com/store/apps/details?id=YOUR_PACKAGE_ID",
			APPSTORE_RATE_LINK = "itms-apps://itunes.apple.com/app/idYOUR_APP_ID",
			AMAZONSTORE_RATE_LINK = "amzn://apps/android?p=YOUR_PACKAGE_ID",

			//API FUNCTION NAME
			GET_TOP_HIGHTSCORE = "getTopHighScoreWithModeID/",
			TOP_HIGHTSCORE = "tophighscore",
			USER_BY_ID = "userbyid/",			
			USER_BY_DEVICEID = "userbydeviceid/",
			UPDATE_USER_TRACKING = "updateusertracking",
			UPDATE_HIGH_SCORE = "updateHighScore",
			CREATE_HIGH_SCORE = "createHighScore",			
			CREATE_USER = "createuser",
			UPDATE_CURRENT_VERSION = "updateversioninfo",
			GET_CURRENT_VERSION = "getcurrentversion",
			GET_PLATFROM_VERSION = "getplatformversion",
			GET_REFRESH_TOKEN = "getRefreshToken",
			GET_ADS_CONFIG = "getadsconfig",

			//GAME INFO
			GET_GAME_INFO = "getgameinfo",
			GET_INIT_DATA = "getinitdata",

			//RESOURE LIST
			MUSIC_DIR = "Musics/",
			SOUND_DIR = "Sounds/";

	/// <summary>
	/// This is a plain static and is not persisted: it starts true on every launch and changes only
	/// when code assigns it.
	/// </summary>
	public static bool isFirstLaunch = true;

	/// <summary>
	/// Flushes all pending PlayerPrefs writes to persistent storage, including those made by the
	/// setters in this class.
	/// </summary>
	public static void SaveGame(){
		PlayerPrefs.Save ();
	}

	#region PLAYRER INFO

	public static int gameMode
	{
		get{return	PlayerPrefs.GetInt(GAME_MODE, 0);}		
		set{PlayerPrefs.SetInt(GAME_MODE, value);}
	}

	/*USER INFO*/
	public static string userName
	{
		get{return	PlayerPrefs.GetString(USERNAME, STRING_EMPTY);}		
		set{PlayerPrefs.SetString(USERNAME, value);}
	}
	
	public static string deviceid
	{
		get{return	PlayerPrefs.GetString(DEVICEID, STRING_EMPTY);}		
		set{
			
			PlayerPrefs.SetString(DEVICEID, value);
		}
	}

	public static int userid
	{
		// Defaults to -1 when no id is stored, so a caller can tell "no stored id" apart from any
		// id of 0 or more.
		get{return	PlayerPrefs.GetInt(USERID, -1);}		
		set{PlayerPrefs.SetInt(USERID, value);}
	}

	/*SCORE INFO*/	
	public static int Score {
		// Score and TimeLimit use inline literal keys rather than the named constants above, and
		// both default to 0.
		get{return PlayerPrefs.GetInt("Score", 0);}
		set{PlayerPrefs.SetInt("Score", value);}
	}

	public static int TimeLimit {
		get{return PlayerPrefs.GetInt("TimeLimit", 0);}
		set{PlayerPrefs.SetInt("TimeLimit", value);}
	}

	public static int highScore
	{
		get{return PlayerPrefs.GetInt(HIGH_SCORE, 0);}		
		set{PlayerPrefs.SetInt(HIGH_SCORE, value);}
	}
	
	
	/*GAME INFO*/	
	
	public static int gameLevel
	{
		get{return PlayerPrefs.GetInt(GAME_LEVEL, 0);}		
		set{PlayerPrefs.SetInt(GAME_LEVEL, value);}
	}
		
	public static int levelEndScore
	{
		get{return PlayerPrefs.GetInt(GAME_LEVEL_END_SCORE, 0);}		
		set{PlayerPrefs.SetInt(GAME_LEVEL_END_SCORE, value);}
	}

	public static int target
	{
		get{return PlayerPrefs.GetInt(GAME_LEVEL_TARGET, 0);}		
		set{PlayerPrefs.SetInt(GAME_LEVEL_TARGET, value);}
	}
		
	public static int isShield
	{
		get{return PlayerPrefs.GetInt(IS_SHIELD, 0);}		
		set{PlayerPrefs.SetInt(IS_SHIELD, value);}
	}
	
	public static int isBomb
	{
		get{return PlayerPrefs.GetInt(IS_BOMB, 0);}		
		set{PlayerPrefs.SetInt(IS_BOMB, value);}
	}
	
	public static int isBonus
	{
		get{return PlayerPrefs.GetInt(IS_BONUS, 0);}		
		set{PlayerPrefs.SetInt(IS_BONUS, value);}
	}
	
	public static int totalPlay
	{
		get{return PlayerPrefs.GetInt(TOTAL_PLAY, 0);}		
		set{PlayerPrefs.SetInt(TOTAL_PLAY, value);}
	}
			
	public static int dailyPlay
	{
		get{return PlayerPrefs.GetInt(DAILY_PLAY, 0);}		
		set{PlayerPrefs.SetInt(DAILY_PLAY, value);}
	}
	
	public static string lastDatePlay
	{
		get{return PlayerPrefs.GetString(LAST_DATE_PLAY, STRING_EMPTY);}		
		set{PlayerPrefs.SetString(LAST_DATE_PLAY, value);}
	}
	
	
	
	/* SETTING INFO*/
	public static int soundEnabled
	{
		// Sound and music default to 1, so both read as enabled until a 0 is stored.
		get{return PlayerPrefs.GetInt(GAME_SOUND, 1);}
		set{PlayerPrefs.SetInt(GAME_SOUND, value);}
	}
	
	public static int musicEnabled
	{
		get{return PlayerPrefs.GetInt(GAME_MUSIC, 1);}
		set{PlayerPrefs.SetInt(GAME_MUSIC, value);}
	}
		
	public static int gameDetail 	// Game Options 
	{
		// gameDetail and ControlOption also default to 1 when nothing has been stored.
		get{return PlayerPrefs.GetInt(GAME_DETAIL, 1);}		
		set{PlayerPrefs.SetInt(GAME_DETAIL, value);}
	}
		
	public static int ControlOption
	{
		get{return PlayerPrefs.GetInt(CONTROL_OPTION, 1);}		
		set{PlayerPrefs.SetInt(CONTROL_OPTION, value);}
	}
	
	public static string gameVersion
	{
		get
		{
			// The fallback is the Android default "100". Only a stored GAME_VERSION changes the
			// result.
			return 	PlayerPrefs.GetString(GAME_VERSION, GAME_VERSION_DEFAULT_ANDROID);
		}
	}

	// Check if user have buy removed ads version
	public static int IsRemovedAds
	{
		get{
			// When REMOVED_ADS was never written, the default ENCRYPT_VALUE_ZERO is decrypted
			// instead, so a fresh install goes through the same decrypt-and-parse path as a saved
			// value.
			string removeAdsValueEncrypt = PlayerPrefs.GetString(REMOVED_ADS, ENCRYPT_VALUE_ZERO);
			string removeAdsValue = Utils.Decrypt(removeAdsValueEncrypt, KEY, IV);
			int valueIsRemovedAds = 0;
			// Only the parse is guarded. Text that is not a number, or lies outside the Int16
			// range of -32768..32767, is logged and the property returns 0. For example, 40000 is
			// written without error but reads back as 0 because ToInt16 overflows.
			try{
				valueIsRemovedAds = System.Convert.ToInt16(removeAdsValue);
			}
			catch(System.Exception e){
				Debug.LogError(e.Message);
			}
			return valueIsRemovedAds;
		}		
		set
		{
			// If Utils.Encrypt throws, SetString is never reached, so the previously stored value
			// stays and the error is only logged.
			try{
				string encryptValue = Utils.Encrypt(value.ToString(), KEY, IV);
				PlayerPrefs.SetString(REMOVED_ADS, encryptValue);
			}catch(System.Exception e){
				Debug.LogError(e.Message);
			}
		}
	}

	public static int GoldTotal
	{
		get{
			string goldTotalEncrypt = PlayerPrefs.GetString(GOLD_TOTAL, ENCRYPT_VALUE_ZERO);
			string goldTotal = Utils.Decrypt(goldTotalEncrypt, KEY, IV);
			int valueGoldTotal = 0;
			try{
				// ToInt32 covers the whole int range, unlike the Int16 parse in IsRemovedAds.
				// Non-numeric text is logged and read as 0.
				valueGoldTotal = System.Convert.ToInt32(goldTotal);
			}
			catch(System.Exception e){
				Debug.LogError(e.Message);
			}
			return valueGoldTotal;
		}		
		set
		{
			try{
				// Same write path as IsRemovedAds: value.ToString() is encrypted and stored as a
				// string, and on an exception the old value stays.
				string encryptValue = Utils.Encrypt(value.ToString(), KEY, IV);
				PlayerPrefs.SetString(GOLD_TOTAL, encryptValue);
			}catch(System.Exception e){
				Debug.LogError(e.Message);
			}
		}
	}

	/// <summary>
	/// The four rate-us properties below each keep an int under a literal key string rather than a
	/// named constant, and each defaults to 0.
	/// </summary>
	public static int NeverShowRateUsAgain
	{
		get{
			return PlayerPrefs.GetInt("NeverShowRateUsAgain", 0);
		}		
		set
		{
			PlayerPrefs.SetInt("NeverShowRateUsAgain", value);
		}
	}

	public static int IsRateUs
	{
		get{
			return PlayerPrefs.GetInt("IsRateUs", 0);
		}		
		set
		{
			PlayerPrefs.SetInt("IsRateUs", value);
		}
	}

	public static int IsDailyShowRateus
	{
		get{
			return PlayerPrefs.GetInt("IsDailyShowRateus", 0);
		}		
		set
		{
			PlayerPrefs.SetInt("IsDailyShowRateus", value);
		}
	}

	public static int IsAbleToShowRateUs
	{
		get{
			return PlayerPrefs.GetInt("IsAbleToShowRateUs", 0);
		}		
		set
		{			
			PlayerPrefs.SetInt("IsAbleToShowRateUs", value);
		}
	}

	#endregion
	
	
}
