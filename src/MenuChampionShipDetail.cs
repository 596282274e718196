/*
 * Shows the tracks of the championship held in LevelLoadManager's championShip.championShipData.
 * BuildItemData sizes the scroll panel, makes one clickable item per track, refreshes the
 * achievement panel and sets Start, Continue and the lock, where the lock depends on the previous
 * championship in the player's data. Start resets the championship, while Continue resumes from
 * its saved currentTrack; both run a single-player race.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuChampionShipDetail : BaseMenuRaceSelection
{
    public GameObject btnContinue;
    public GameObject btnStart;
    public MenuChampionShipAchivement achivement;

    public Image lockIcon;
    public Text messageText;

    // Use this for initialization
    void Start()
    {
        base.Initialize();
    }

    /// <summary>
    /// init scroll view size
    /// </summary>
    protected override void InitScrollSize()
    {
        if (LevelLoadManager.Instance.championShip.championShipData.Tracks != null)
        {
            ItemSize = LevelLoadManager.Instance.championShip.championShipData.Tracks.Length;
            // Width of ItemSize items with one gap fewer than items, e.g. 4 tracks, width 200, gap
            // 20 gives 4*220-20 = 860.
            panelSize = ItemSize * (ItemWidth + ItemOfset) - ItemOfset;

            if (panelSize <= 0)
            {
                // Zero tracks give a width of -ItemOfset, which this replaces with half an item
                // width when not positive.
                panelSize = ItemWidth / 2;
            }

            RectTransform rect = ImageParrent.GetComponent<RectTransform>();
            rect.SetSize(new Vector2(panelSize, ItemHeight + ItemHeight * (zoomFactor / 100)));
            if (ItemSize > 2)
            {
                // With more than two tracks the panel is shifted right by half its width less one
                // item width, so the first items, not the middle, start in view.
                rect.localPosition = new Vector2(panelSize / 2 - ItemWidth, rect.localPosition.y);
            }
        }
    }

    /// <summary>
    /// build item
    /// </summary>
    public void BuildItemData()
    {
        InitScrollSize();
        ClearData();

        // The first item centre sits half an item in from the panel's left edge and each next one
        // is ItemWidth + ItemOfset further right, e.g. panel 860, width 200, gap 20: centres at
        // -330, -110, 110, 330.
        int offset = -panelSize / 2 + ItemWidth / 2; //begin

        Championship _championship = LevelLoadManager.Instance.championShip.championShipData;

        for (int i = 0; i < ItemSize; i++)
        {
            GameObject racetemplate = Instantiate(raceItemTempalte);
            RaceItemController racecontroller = racetemplate.GetComponent<RaceItemController>();

            //set value
            racecontroller.ItemIndex = i;
            racetemplate.transform.SetParent(ImageParrent.transform);

            RectTransform rectTransform = racecontroller.GetComponent<RectTransform>();
            rectTransform.SetSize(new Vector2(ItemWidth,ItemHeight));
            rectTransform.localScale = new Vector3(1f, 1f, 1f);
            rectTransform.localPosition = new Vector2(offset, 0);
            offset += ItemWidth + ItemOfset;
            racetemplate.SetActive(true);
            

            TrackInfo _trackInfo = _championship.Tracks[i];
            Sprite icon = Resources.Load<Sprite>("sprite/maps/" + _trackInfo.TrackIcon);
            Button _itemButton = racetemplate.GetComponent<Button>();
            _itemButton.image.sprite = icon;
            racecontroller.ItemName.text = _trackInfo.TrackName;

            //add items to 
            items.Add(racecontroller);
        }

        //Achievement
        achivement.Refresh();
        // Continue is only offered mid-championship: currentTrack must be past the first track and
        // still index a track.
        if (_championship.currentTrack > 0 
            && _championship.currentTrack < _championship.Tracks.Length)
        {
            btnContinue.SetActive(true);
        }
        else {
            btnContinue.SetActive(false);    
        }

        // Start shows unless the championship is locked below.
        btnStart.SetActive(true);
        // ID 0 has no predecessor and is never locked; any other ID looks up the entry at ID - 1
        // in the player's championship data, treating IDs as positions in that array.
        if(_championship.ChampionshipID < 1)
        {
            lockIcon.gameObject.SetActive(false);
            messageText.gameObject.SetActive(false);
        }
        else
        {
            Championship _prevChamp = LevelLoadManager.Instance.playerData.ChampionShipData[
                _championship.ChampionshipID - 1];
            if(_prevChamp != null && _prevChamp.IsFinished)
            {
                lockIcon.gameObject.SetActive(false);
                messageText.gameObject.SetActive(false);
            }
            else
            {
                // A locked championship hides both Start and Continue, overriding the choices made
                // above.
                lockIcon.gameObject.SetActive(true);
                messageText.gameObject.SetActive(true);
                btnContinue.SetActive(false);
                btnStart.SetActive(false);
            }
        }
    }

    /// <summary>
    /// when race item clicked
    /// </summary>
    /// <param name="TrackIndex"></param>
    public void OnRaceItemClicked(int TrackIndex)
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        // The track detail view is filled before the menu switch so it is populated when it
        // appears.
        RaceSelectionManager.Instance.championShipTrackDetailMenu.BuildDataView(TrackIndex);
        ClearData();
        MainMenuManager.Instance.ShowMenuChampionShipTrackDetail();
    }

    /// <summary>
    /// on race button clicked
    /// </summary>
    public void OnRacebtnClicked()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        LevelLoadManager.Instance.IsMultiplayer = false;
        LevelLoadManager.Instance.championShip.Reset();
        LevelLoadManager.Instance.StartRace();
    }

    public void OnContinuebtnClicked()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        LevelLoadManager.Instance.IsMultiplayer = false;
        LevelLoadManager.Instance.championShip.currentTrack  = 
            LevelLoadManager.Instance.championShip.championShipData.currentTrack;
        LevelLoadManager.Instance.StartRace();
    }

    /// <summary>
    /// back to previous step
    /// </summary>
    public void OnBackButtonClicked()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button_back);
        ClearData();
        achivement.Clear();
        RectTransform rect = ImageParrent.GetComponent<RectTransform>();
        // The panel is shrunk back to one item square and the championship list rebuilt, since
        // that list was cleared when an entry was clicked.
        rect.SetSize(new Vector2(ItemWidth, ItemWidth));
        RaceSelectionManager.Instance.championShipMenu.BuildItemData();
        GameHelper.Instance.menuManager.Back(GameConst.GameMenu.NONE, false);
    }

    public override void HandleBackey()
    {
        base.HandleBackey();
        OnBackButtonClicked();
    }
}
