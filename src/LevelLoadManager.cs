using UnityEngine;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Kept for the whole run from the Loading scene: the player data and the set-up of the next race.
/// </summary>
public class LevelLoadManager : MonoBehaviour
{
    /// <summary>
    /// Default player data in Resources, merged into the saved copy.
    /// </summary>
    public const string PLAYER_DATA = "PlayerInfo";
    public const string PLAYER_DATA_KEY = "playerInfo";

    public PlayerInfo playerData;

    public SingleRaceManager singleRace;

    public ChampionShipManager championShip;

    public RaceMode raceMode;

    public bool IsMultiplayer;

    public int Laps;

    public int AIDriverNo;

    public int MapIndex;

    /// <summary>
    /// Index in playerData.bikeInfos of the owned bike the player races with.
    /// </summary>
    public int playerMotoSelectedIndex;

    /// <summary>
    /// The bikes by model; the store prices read them.
    /// </summary>
    public BikeInfo Harley, HondaCBR, HondaCRV, YamahaXSM, Kawasaki_SZ7RR;

    public NetworkManager networkManager;

    public MotoManager motoManager;

    private static LevelLoadManager _instance = null;

    public static LevelLoadManager Instance
    {
        get
        {
            return _instance;
        }
    }

    void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        _instance = this;
        DontDestroyOnLoad(this.gameObject);
        LoadPlayerInfo();
    }

    /// <summary>
    /// Reads the default data, then the saved progress if any, and merges the defaults into it so
    /// new races and bikes appear while progress is kept.
    /// </summary>
    void LoadPlayerInfo()
    {
        XmlSerializer serializer = new XmlSerializer(typeof(PlayerInfo));
        TextAsset data = Resources.Load<TextAsset>(PLAYER_DATA);
        PlayerInfo defaults = (PlayerInfo)serializer.Deserialize(new StringReader(data.text));
        playerData = defaults;
        string saved = PlayerPrefs.GetString(PLAYER_DATA_KEY, string.Empty);
        if (saved != string.Empty)
        {
            try
            {
                playerData = (PlayerInfo)serializer.Deserialize(new StringReader(saved));
                playerData.Append(defaults);
            }
            catch (System.Exception ex)
            {
                Debug.LogError(ex.Message);
                playerData = defaults;
            }
        }
        Harley = playerData.GetBikeInfo(MotoModel.HARLEY);
        HondaCBR = playerData.GetBikeInfo(MotoModel.HONDA_CBR);
        HondaCRV = playerData.GetBikeInfo(MotoModel.HONDA_CRV);
        YamahaXSM = playerData.GetBikeInfo(MotoModel.HONDA_1);
        Kawasaki_SZ7RR = playerData.GetBikeInfo(MotoModel.KAWASAKI_ZX7RR);
    }

    public void SavePlayerInfo(PlayerInfo info)
    {
        info.SavePlayerPrefs();
    }

    /// <summary>
    /// A bike the store holds is owned, and each part's level follows its store upgrade level.
    /// </summary>
    public void SynWithStore()
    {
        foreach (BikeInfo bike in playerData.bikeInfos)
        {
            bike.Bought = bike.Bought || SoomlaManager.Instance.GetBalance(SoomlaManager.BikeGood(bike.Model)) > 0;
            bike.torque.currentLevel = SoomlaManager.Instance.GetUpgradeLevel(SoomlaManager.PartGood(bike.Model, "TORQUE"));
            bike.accelerFactor.currentLevel = SoomlaManager.Instance.GetUpgradeLevel(SoomlaManager.PartGood(bike.Model, "ACCEL"));
            bike.brakeFactor.currentLevel = SoomlaManager.Instance.GetUpgradeLevel(SoomlaManager.PartGood(bike.Model, "BRAKE"));
            bike.steerFactor.currentLevel = SoomlaManager.Instance.GetUpgradeLevel(SoomlaManager.PartGood(bike.Model, "STEER"));
        }
    }

    public void StartRace()
    {
        if (raceMode == RaceMode.ChampionShip)
        {
            championShip.StartRace();
        }
        else
        {
            singleRace.StartRace();
        }
    }

    public TrackInfo getCurrentTrack()
    {
        if (raceMode == RaceMode.ChampionShip)
        {
            return championShip.getCurrentTrack();
        }
        return singleRace.currentSingleRaceData.trackInfo;
    }
}
