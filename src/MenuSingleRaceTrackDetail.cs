/*
 * Fills the detail screen for the race stored in LevelLoadManager as the current single race: its
 * image, its name, its track settings and its achievement. It also decides whether the start
 * button is shown. Back rebuilds the selection list before returning, since the selection menu
 * clears its items when a race is picked.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuSingleRaceTrackDetail : BaseMenuController
{

    public MenuSingleRaceAchivement singleRaceAchivement;
    public MenuTrackInfo singleRaceTrackInfo;

    // UI 
    public Image trackImage;
    public Text trackName;
    public Button btnStartRace;
    public Image lockIcon;
    public Text messageText;

    // Use this for initialization
    void Start()
    {
        base.Initialize();
    }


    public void BuildDataView()
    {
        SingleRace race = LevelLoadManager.Instance.singleRace.currentSingleRaceData;
        //Map image
        Sprite image = Resources.Load<Sprite>("sprite/maps/" + race.trackInfo.TrackIcon);
        trackImage.sprite = image;
        //Text name
        trackName.text = race.trackInfo.TrackName;
        //Current track Info
        singleRaceTrackInfo.Refresh(0);
        //Achivement
        singleRaceAchivement.UpdateAchivement();
        // A track named "coming soon", compared without regard to case, cannot be started.
        if (race.trackInfo.TrackName.ToLower() == "coming soon")
        {
            btnStartRace.gameObject.SetActive(false);
        }
        else
        {
            btnStartRace.gameObject.SetActive(true);
        }
        // Uses the same lock rule as the selection list, indexed by SingleRaceID. This check runs
        // after the "coming soon" one, so a locked race hides the start button even if it was just
        // shown.
        if (race.SingleRaceID < 3)
        {
            lockIcon.gameObject.SetActive(false);
            messageText.gameObject.SetActive(false);
        }
        else
        {
            SingleRace prev = LevelLoadManager.Instance.playerData.SingleRaceData[race.SingleRaceID - 1];
            if (prev != null && prev.IsFinished)
            {
                lockIcon.gameObject.SetActive(false);
                messageText.gameObject.SetActive(false);
            }
            else
            {
                lockIcon.gameObject.SetActive(true);
                messageText.gameObject.SetActive(true);
                btnStartRace.gameObject.SetActive(false);
            }
        }
    }

    public void OnBackClick()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button_back);
        // The selection menu emptied its list when this race was picked, so the list is rebuilt
        // before navigating back.
        RaceSelectionManager.Instance.singleRaceMenu.BuildItemData();
        GameHelper.Instance.menuManager.Back(GameConst.GameMenu.NONE, false);
    }

    public void OnStartRaceClick()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        LevelLoadManager.Instance.StartRace();
    }

    public override void HandleBackey()
    {
        base.HandleBackey();
        OnBackClick();
    }
}
