using UnityEngine;
using UnityEngine.UI;

public class MenuChampionshipTrackDetail : BaseMenuController
{
    /// <summary>
    /// track imnage
    /// </summary>
    public Image trackImage;

    /// <summary>
    /// sack name
    /// </summary>
    public Text trackName;

    /// <summary>
    /// location
    /// </summary>
    public Text location;

    /// <summary>
    /// ttrack length
    /// </summary>
    public Text trackLength;

    /// <summary>
    /// laps
    /// </summary>
    public Text laps;

    /// <summary>
    /// opponents
    /// </summary>
    public Text opponents;

    /// <summary>
    /// archivement
    /// </summary>
    public TrackAchievement tracArchievement;

    // Use this for initialization
    void Start()
    {
        base.Initialize();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void BuildDataView(int trackIndex)
    {
        // trackIndex must be within Tracks of the current championship.
        TrackInfo _trackInfo = LevelLoadManager.Instance.championShip.championShipData.Tracks[trackIndex];
        Sprite image = Resources.Load<Sprite>("sprite/maps/" + _trackInfo.TrackIcon);
        trackImage.sprite = image;
        trackName.text = _trackInfo.TrackName;
        trackLength.text = "Length: " + _trackInfo.Length + " m";
        location.text = "Location: " + _trackInfo.location;
        laps.text = "Laps: " + _trackInfo.Laps;
        opponents.text = "Opponents: " + _trackInfo.Opponent;
        tracArchievement.UpdateArchievement(trackIndex);
    }

    public void OnBackClick()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button_back);
        // Going back rebuilds the detail menu through ShowMenuChampionShipDetail.
        MainMenuManager.Instance.ShowMenuChampionShipDetail();
    }

    /// <summary>
    /// Back key does the same as the back button.
    /// </summary>
    public override void HandleBackey()
    {
        base.HandleBackey();
        OnBackClick();
    }
}
