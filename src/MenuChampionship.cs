/*
 * Lists every championship in the player's data as a horizontal row of clickable items.
 * BuildItemData sizes and positions the scroll panel, instantiates one item per championship and
 * locks each one whose predecessor is not finished. Clicking an item stores that championship in
 * LevelLoadManager's championShip before showing the detail menu, which reads it from there; Back
 * clears the items and shrinks the panel.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// loading data
/// </summary>
public class MenuChampionship : BaseMenuRaceSelection {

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
        ItemSize = LevelLoadManager.Instance.playerData.ChampionShipData.Length;
        // Item widths plus gaps, one gap fewer than items, plus 100 units of padding, e.g. 3
        // championships, width 200, gap 20: 3*220-20+100 = 740.
        panelSize = ItemSize * (ItemWidth + ItemOfset) - ItemOfset + 100;

        if (panelSize <= 0)
        {
            panelSize = ItemWidth / 2;
        }

        RectTransform rect = ImageParrent.GetComponent<RectTransform>();
        rect.SetSize(new Vector2(panelSize, ItemHeight * 1.5f));
        // Puts the panel right by half its width so the first items start in view.
        rect.localPosition = new Vector2(panelSize / 2, 0);
    }

    /// <summary>
    /// build item data
    /// </summary>
    public void BuildItemData()
    {
        InitScrollSize();
        ClearData();

        // The extra 50 is half of the padding, so items are centred with 50 units free at each
        // end; with panel 740 and width 200 the first centre is -370+100+50 = -220, then 0 and
        // 220.
        int offset = -panelSize / 2 + ItemWidth / 2 + 50; //begin 

        for (int i = 0; i < ItemSize; i++)
        {
            GameObject racetemplate = Instantiate(raceItemTempalte);
            RaceItemController racecontroller = racetemplate.GetComponent<RaceItemController>();

            //set value
            racecontroller.raceMode = RaceMode.ChampionShip;
            racecontroller.ItemIndex = i;
            racetemplate.transform.SetParent(ImageParrent.transform);

            RectTransform rectTransform = racecontroller.GetComponent<RectTransform>();
            rectTransform.SetSize(new Vector2(ItemWidth, ItemHeight));
            rectTransform.localScale = new Vector3(1f, 1f, 1f);
            rectTransform.localPosition = new Vector2(offset, 0);
            offset += ItemWidth + ItemOfset;
            racetemplate.SetActive(true);

            Championship _championship = LevelLoadManager.Instance.playerData.ChampionShipData[i];

            //setdata
            Sprite icon = Resources.Load<Sprite>("sprite/maps/" + _championship.ChampionshipIcon);
            Button _itemButton = racetemplate.GetComponent<Button>();
            _itemButton.image.sprite = icon;
            racecontroller.ItemName.text = _championship.ChampionshipName;

            //add items to 
            items.Add(racecontroller);

            //first item, always unlocked
            if (i < 1)
            {
                racecontroller.lockIcon.gameObject.SetActive(false);                
            }
            else
            {
                // Any later item is locked until the championship before it is finished, e.g. the
                // third stays locked while the second is unfinished.
                Championship _prevChamp = LevelLoadManager.Instance.playerData.ChampionShipData[i - 1];
                if (_prevChamp.IsFinished)
                {
                    racecontroller.lockIcon.gameObject.SetActive(false);
                }
                else
                {
                    racecontroller.lockIcon.gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// when the track item got clicked
    /// </summary>
    /// <param name="index"></param>
    public void OnRaceItemClicked(int index)
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        ClearData();
        // The detail menu reads this shared field when it builds, so it must be set before the
        // switch below.
        LevelLoadManager.Instance.championShip.championShipData = LevelLoadManager.Instance.playerData.ChampionShipData[index];

        //switch menu
        MainMenuManager.Instance.ShowMenuChampionShipDetail();
    }

    /// <summary>
    /// back to previous step
    /// </summary>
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
        // The back key follows the same path as the on-screen back button, after the base
        // handling.
        base.HandleBackey();
        OnBackButtonClicked();
    }

}
