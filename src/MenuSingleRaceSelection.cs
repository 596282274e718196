/*
 * Builds the horizontal scroll list of single races, one item per entry in the player's
 * SingleRaceData. InitScrollSize sizes and shifts the panel first, then BuildItemData lays the
 * items out left to right and applies the unlock rule. Clicking an item copies that race's
 * settings into LevelLoadManager and opens the race detail menu. Both the click and Back clear the
 * items and shrink the panel, so BuildItemData must be called again to show the list.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuSingleRaceSelection : BaseMenuRaceSelection
{
    // Use this for initialization
    void Start()
    {
        base.Initialize();
    }

    protected override void InitScrollSize()
    {
        ItemSize = LevelLoadManager.Instance.playerData.SingleRaceData.Length;
        // Panel width is n*(ItemWidth+ItemOfset) - ItemOfset + 100. For 5 items of width 200 with
        // offset 20, that gives 1100 - 20 + 100 = 1180.
        panelSize = ItemSize * (ItemWidth + ItemOfset) - ItemOfset + 100;
        if (panelSize <= 0)
        {
            // With no items and an offset of 100 or more the width would be zero or less, so half
            // an item width is used instead.
            panelSize = ItemWidth / 2;
        }
        RectTransform rect = ImageParrent.GetComponent<RectTransform>();
        rect.SetSize(new Vector2(panelSize, ItemHeight * 1.5f));
        // Puts the panel right by half its width so the first item starts in view.
        rect.localPosition = new Vector2(panelSize / 2, 0);
    }

    public void BuildItemData()
    {
        InitScrollSize();
        ClearData();
        // The first item's centre sits 50 units inside the left edge. With width 1180 and items of
        // 200, it is at -590 + 100 + 50 = -440. Each next item is 220 further right, so the fifth
        // sits at 440 and leaves a 50-unit margin on the right.
        int x = -panelSize / 2 + ItemWidth / 2 + 50;
        for (int i = 0; i < ItemSize; i++)
        {
            GameObject GUIItem = Instantiate(raceItemTempalte);
            RaceItemController ricon = GUIItem.GetComponent<RaceItemController>();
            ricon.raceMode = RaceMode.SingleRace;
            ricon.ItemIndex = i;
            GUIItem.transform.SetParent(ImageParrent.transform);
            RectTransform trans = ricon.GetComponent<RectTransform>();
            trans.SetSize(new Vector2(ItemWidth, ItemHeight));
            trans.localScale = new Vector3(1, 1, 1);
            trans.localPosition = new Vector2(x, 0);
            x += ItemWidth + ItemOfset;
            GUIItem.SetActive(true);
            SingleRace race = LevelLoadManager.Instance.playerData.SingleRaceData[i];
            // The first three races are always open. Each later race unlocks only once the race
            // before it is finished.
            if (i < 3)
            {
                ricon.lockIcon.gameObject.SetActive(false);
            }
            else
            {
                SingleRace prev = LevelLoadManager.Instance.playerData.SingleRaceData[i - 1];
                if (prev.IsFinished)
                {
                    ricon.lockIcon.gameObject.SetActive(false);
                }
                else
                {
                    ricon.lockIcon.gameObject.SetActive(true);
                }
            }
            // Track icons are loaded from Resources under sprite/maps/ by the track's icon name.
            Sprite image = Resources.Load<Sprite>("sprite/maps/" + race.trackInfo.TrackIcon);
            Button button = GUIItem.GetComponent<Button>();
            button.image.sprite = image;
            ricon.ItemName.text = race.trackInfo.TrackName;
            items.Add(ricon);
        }
    }

    public void OnRaceItemClicked(int index)
    {
        LevelLoadManager.Instance.IsMultiplayer = false;
        // The selected race, its laps and its opponent count go into LevelLoadManager before the
        // detail menu opens, because the detail menu reads them from there.
        LevelLoadManager.Instance.singleRace.currentSingleRaceData = LevelLoadManager.Instance.playerData.SingleRaceData[index];
        LevelLoadManager.Instance.Laps = LevelLoadManager.Instance.singleRace.currentSingleRaceData.trackInfo.Laps;
        LevelLoadManager.Instance.AIDriverNo = LevelLoadManager.Instance.singleRace.currentSingleRaceData.trackInfo.Opponent;
        ClearData();
        RectTransform rect = ImageParrent.GetComponent<RectTransform>();
        // Collapses the panel to an ItemWidth square once the items are cleared.
        rect.SetSize(new Vector2(ItemWidth, ItemWidth));
        //Change GUI
        MainMenuManager.Instance.ShowMenuSingleRaceDetail();
    }
    public void OnBackButtonClicked()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button_back);
        ClearData();
        RectTransform rect = ImageParrent.GetComponent<RectTransform>();
        rect.SetSize(new Vector2(ItemWidth, ItemWidth));
        GameHelper.Instance.menuManager.Back(GameConst.GameMenu.NONE, false);
    }

    public override void HandleBackey()
    {
        base.HandleBackey();
        // Runs the base back-key handling first, then the same steps as the Back button.
        OnBackButtonClicked();
    }
}
