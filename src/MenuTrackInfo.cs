/*
 * Shows the settings of a track and lets the player change its lap and opponent counts within
 * fixed limits. Each change updates both LevelLoadManager and the current single race's track
 * info, then RefreshButton enables or disables the four buttons.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class MenuTrackInfo : MonoBehaviour
{
    /// <summary>
    /// Upper limits for the plus buttons. The lower limits of 3 laps and 5 opponents are written
    /// directly in RefreshButton.
    /// </summary>
    private const int MAX_RACE_LAP = 10;
    private const int MAX_OPPONENT = 9;

    public Text trackName;
    public Text lapText;
    public Text opponentText;
    public Text lenghtText;
    public Text locationText;
    public Button[] buttons;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(LateInit());
    }

    IEnumerator LateInit()
    {
        // After a 2-second delay, overwrites the lap and opponent labels with LevelLoadManager's
        // current values.
        yield return new WaitForSeconds(2.0f);
        lapText.text = "Laps:" + LevelLoadManager.Instance.Laps.ToString();
        opponentText.text = "Opponents:" + LevelLoadManager.Instance.AIDriverNo.ToString();
    }

    public void IncreaseLap()
    {
        // No clamp happens here. The limits hold only because RefreshButton disables a button once
        // its bound is reached.
        LevelLoadManager.Instance.Laps++;
        LevelLoadManager.Instance.singleRace.currentSingleRaceData.trackInfo.Laps++;
        lapText.text = "Laps:" + LevelLoadManager.Instance.Laps.ToString();
        RefreshButton();
    }

    public void DecreaseLap()
    {
        LevelLoadManager.Instance.Laps--;
        LevelLoadManager.Instance.singleRace.currentSingleRaceData.trackInfo.Laps--;
        lapText.text = "Laps:" + LevelLoadManager.Instance.Laps.ToString();
        RefreshButton();
    }

    public void IncreaseOpponent()
    {
        LevelLoadManager.Instance.AIDriverNo++;
        LevelLoadManager.Instance.singleRace.currentSingleRaceData.trackInfo.Opponent++;
        opponentText.text = "Opponents:" + LevelLoadManager.Instance.AIDriverNo.ToString();
        RefreshButton();
    }

    public void DecreaseOpponent()
    {
        LevelLoadManager.Instance.AIDriverNo--;
        LevelLoadManager.Instance.singleRace.currentSingleRaceData.trackInfo.Opponent--;
        opponentText.text = "Opponents:" + LevelLoadManager.Instance.AIDriverNo.ToString();
        RefreshButton();
    }

    public void Refresh(int trackIndex = 0)
    {
        gameObject.SetActive(true);
        TrackInfo track;
        // In single-race mode, the current race's track is shown and the buttons are refreshed.
        // Other modes show the championship track at trackIndex and leave the buttons unchanged.
        if (LevelLoadManager.Instance.raceMode == RaceMode.SingleRace)
        {
            track = LevelLoadManager.Instance.singleRace.currentSingleRaceData.trackInfo;
            RefreshButton();
        }
        else
        {
            track = LevelLoadManager.Instance.championShip.championShipData.Tracks[trackIndex];
        }
        trackName.text = track.TrackName;
        lapText.text = "Laps:" + track.Laps.ToString();
        opponentText.text = "Opponents:" + track.Opponent.ToString();
        lenghtText.text = "Length: " + track.Length + " m";
        locationText.text = "Location: " + track.location;
    }

    void RefreshButton()
    {
        // buttons[0] adds a lap, buttons[1] removes a lap, buttons[2] adds an opponent and
        // buttons[3] removes one. For example, at 10 laps button 0 is disabled, and at 3 laps
        // button 1 is disabled.
        if (LevelLoadManager.Instance.Laps >= MAX_RACE_LAP)
        {
            buttons[0].interactable = false;
        }
        else
        {
            buttons[0].interactable = true;
        }
        if (LevelLoadManager.Instance.Laps <= 3)
        {
            buttons[1].interactable = false;
        }
        else
        {
            buttons[1].interactable = true;
        }

        if (LevelLoadManager.Instance.AIDriverNo >= MAX_OPPONENT)
        {
            buttons[2].interactable = false;
        }
        else
        {
            buttons[2].interactable = true;
        }
        if (LevelLoadManager.Instance.AIDriverNo <= 5)
        {
            buttons[3].interactable = false;
        }
        else
        {
            buttons[3].interactable = true;
        }
    }

    void OnDisable()
    {
        gameObject.SetActive(false);
        Debug.Log("MenuTrackInfo Inactive");
    }
}
