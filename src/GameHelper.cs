using UnityEngine;
using System.Collections;

/// <summary>
/// Kept for the whole run from the Loading scene: holds the menu history, the sounds, the server
/// calls and the ads, and enters the main menu.
/// </summary>
public class GameHelper : MonoBehaviour
{
    public MenuManager menuManager;

    public SoundManager soundManager;

    public ALTARIXController AltaRix;

    public AdManager AdManager;

    private static GameHelper _instance = null;

    public static GameHelper Instance
    {
        get
        {
            return _instance;
        }
    }

    /// <summary>
    /// Keeps one helper across scene loads; a second copy destroys itself.
    /// </summary>
    void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        _instance = this;
        DontDestroyOnLoad(this.gameObject);
    }

    /// <summary>
    /// Waits one frame so MenuManager.Start has made the menu stack and the server controllers are
    /// ready, asks the server for the game config, then enters the main menu through LoadLevel,
    /// which also records the current scene.
    /// </summary>
    IEnumerator Start()
    {
        yield return null;
        AltaRix.gameConfig.OnDataArrived += OnGameConfigArrived;
        AltaRix.GetGameInitData();
        menuManager.LoadLevel(GameConst.SCENE.MainMenu);
    }

    /// <summary>
    /// A server version newer than this game's asks for the update notice.
    /// </summary>
    void OnGameConfigArrived(WWW request)
    {
        int version;
        if (string.IsNullOrEmpty(request.error) && int.TryParse(APIConsts.gameVersion, out version))
        {
            GameConst.isOutUpdate = AltaRix.gameConfig.Data.GameVersion > version;
        }
    }
}
