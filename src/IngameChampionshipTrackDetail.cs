/*
 * Championship track detail panel. BuildDataView fills the image and the texts from the track at
 * the given index, and StartRace copies the championship data's current track before starting the
 * race. The back key and the back button both return to the race result menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class IngameChampionshipTrackDetail : BaseMenuController {

	public Image trackImage;
	public Text trackName;
	public Text location;
	public Text trackLength;
	public Text laps;
	public Text opponents;

	// Use this for initialization
	void Start () {
		Initialize();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void BuildDataView(int trackIndex) {
		TrackInfo trackInfo = LevelLoadManager.Instance.championShip.championShipData.Tracks[trackIndex];
		// The sprite is loaded from Resources under "sprite/maps/" plus the track's icon name.
		Sprite mapSprite = Resources.Load<Sprite>("sprite/maps/" + trackInfo.TrackIcon);
		trackImage.sprite = mapSprite;
		trackName.text = trackInfo.TrackName;
		trackLength.text = "Length: " + trackInfo.Length + " m";
		location.text = "Location: " + trackInfo.location;
		laps.text = "Laps: " + trackInfo.Laps;
		opponents.text = "Opponents: " + trackInfo.Opponent;
	}

	public void OnBackClick() {
		Utils.PlaySound(GameConst.GameSound.sfx_button_back);
		IngameMenuManager.Instance.ShowRaceResultMenu();
	}

	public void StartRace() {
		// The current track is copied from the championship data before the level manager is asked
		// to start the race.
		LevelLoadManager.Instance.championShip.currentTrack = LevelLoadManager.Instance.championShip.championShipData.currentTrack;
		LevelLoadManager.Instance.StartRace();
	}

	public override void HandleBackey() {
		base.HandleBackey();
		OnBackClick();
	}
}
