/*
 * Shows the end-of-race table. Start builds a pool of MaxScoreInitTemplate rows stacked under
 * panelObject. UpdateScore fills one row per RaceResult from the championship or single-race data
 * and hides the rest. The row matching the logged-in user name also sets the podium cup, position
 * and time. The buttons go back to the main menu (leaving the Photon room online), open the next
 * track's detail menu, or start the race again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class RaceResultController : BaseMenuController {
    public GameObject scoreTemplate;
    private List<IngameUserTrackResult> listUserScore;

    public GameObject loading;
    public Button btnNextRace;
    public GameObject panelObject;
    public GameObject cupObject;
    public Text position;
    public Text raceTime;
    public Image cupSprite;
    public Sprite[] cupSprites;
    public int MaxScoreInitTemplate = 10;

    void Start() {
        Initialize();
        CreateScore();
    }

    /// <summary>
    /// Rows start at local y = 130 and step down 32 each, so the tenth row sits at 130 - 9 * 32 =
    /// -158. A row object without an IngameUserTrackResult is not added to the list.
    /// </summary>
    private void CreateScore() {
        listUserScore = new List<IngameUserTrackResult>();
        Vector3 position = new Vector3(0, 130, 0);
        Vector3 scale = new Vector3(1, 1, 1);
        for (int i = 0; i < MaxScoreInitTemplate; i ++) {
            GameObject newScore = Instantiate(scoreTemplate);
            newScore.transform.SetParent(panelObject.transform);
            newScore.transform.localPosition = position;
            newScore.transform.localScale = scale;
            position -= new Vector3(0, 32, 0);
            IngameUserTrackResult userScore = newScore.GetComponent<IngameUserTrackResult>();
            if (userScore != null) {
                listUserScore.Add(userScore);
            }
        }
    }

    /// <summary>
    /// A championship whose currentTrack has passed the last track shows its final results;
    /// otherwise it shows the current track's. Row i is read for result i, so the pool needs at
    /// least results.Length rows.
    /// </summary>
    public void UpdateScore() {
        RaceResult[] results = null;
        if (LevelLoadManager.Instance.raceMode == RaceMode.ChampionShip){
            //Check if no more track;
            if (LevelLoadManager.Instance.championShip.championShipData.currentTrack >= LevelLoadManager.Instance.championShip.championShipData.Tracks.Length){
                btnNextRace.gameObject.SetActive(false);
                results = LevelLoadManager.Instance.championShip.championShipData.finalResults;
            }else{
                btnNextRace.gameObject.SetActive(true);
                results = LevelLoadManager.Instance.championShip.getCurrentTrack().raceResults;
            }
        } else if (LevelLoadManager.Instance.raceMode == RaceMode.SingleRace) {
            btnNextRace.gameObject.SetActive (false);
            results = LevelLoadManager.Instance.singleRace.currentSingleRaceData.trackInfo.raceResults;
        }
        if (results != null) {
            for (int i = 0; i < results.Length; i ++) {
                RaceResult r = results[i];
                IngameUserTrackResult userResult = listUserScore[i];
                userResult.gameObject.SetActive(true);
                userResult.UpdateText(i + 1, r.PlayerName, r.RaceTime, r.gold.ToString());
                if (r.PlayerName  == APIConsts.userName) {
                    //Update podium result
                    if (r.RacePosition <= 3) {
                        cupObject.SetActive(true);
                        // cupSprites is indexed by RacePosition - 1, so positions 1 to 3 need
                        // three sprites.
                        cupSprite.sprite = cupSprites[r.RacePosition - 1];
                        position.text = r.RacePosition + " ";
                        raceTime.text = Utils.ConvertTimeFormat(r.RaceTime) + "s";
                    } else {
                        cupObject.SetActive(false);
                    }
                }
            }
            
            for (int i = results.Length; i < MaxScoreInitTemplate; i ++) {
                //Hide other scores;
                listUserScore[i].gameObject.SetActive(false);
            }
        }

        // Online there is never a next-race button, whatever the mode chose above.
        if (LevelLoadManager.Instance.IsMultiplayer){
            btnNextRace.gameObject.SetActive (false);
        }
    }

    public void OnMainMenuBtnClicked() {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        if (LevelLoadManager.Instance.IsMultiplayer) {
          LevelLoadManager.Instance.networkManager.LeaveRoom();
        }
        Utils.LoadLevel(GameConst.SCENE.MainMenu);
    }

    public void OnNextRaceBtnClicked() {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        IngameMenuManager.Instance.ShowTrackDetailMenu();
    }

    public void OnPlayAgainBtnClicked() {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        loading.gameObject.SetActive(true);
        // The race is set up again; a finished championship starts over.
        if (LevelLoadManager.Instance.raceMode == RaceMode.ChampionShip && LevelLoadManager.Instance.championShip.currentTrack >= LevelLoadManager.Instance.championShip.championShipData.Tracks.Length) {
            LevelLoadManager.Instance.championShip.Reset();
        }
        LevelLoadManager.Instance.StartRace();
    }
}
