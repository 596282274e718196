/*
 * Popup for buying the next level of one item of the bike currently selected in the bike selection
 * menu: acceleration, engine, brake or handling. UpdateItemInfo records which item is shown and
 * fills in its level, price, sprite and button state. The upgrade button passes that item to
 * UpGradeItem, which checks the coin balance and raises the local level. It then asks
 * SoomlaManager to upgrade the matching virtual good, or opens the shop when coins fall short.
 * Store events, subscribed only while the popup is enabled, then hide the loading indicator,
 * redraw the popup and bike panel, save player data and keep the coin label current.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopUPGarageItemUpgrade : MonoBehaviour
{
    public Text itemTitleText;
    public Text itemLevelText;
    public Text itemPriceText;

    public Button btnUpgrade;
    public Image itemImage;
    public Text totalCoin;

    /// <summary>
    /// Shown while a store upgrade is pending. It is hidden on enable, on disable and when the
    /// upgrade event arrives.
    /// </summary>
    public GameObject loadingObject;

    /// <summary>
    /// Item last passed to UpdateItemInfo. Both the upgrade button and the upgrade callback act on
    /// it, so UpdateItemInfo should run before the popup is used.
    /// </summary>
    GameConst.GARAGEBIKEITEM currentItemType;

    Animator anim;

    /// <summary>
    /// Mirrors the last trigger that Show sent to the animator.
    /// </summary>
    public MenuState currentState;

    /// <summary>
    /// Bike whose items are shown. UpdateItemInfo re-reads it from the bike selection menu on every
    /// call, so a change of bike is picked up the next time the popup is filled.
    /// </summary>
    BikeInfo bikeInfo;
    /// <summary>
    /// Resources folders holding one sprite per level for each item kind; the level number is
    /// appended to the folder to form the sprite path.
    /// </summary>
    string accelerationItemSpritePath = "sprite/BikeItem/Acceleration/";
    string engineItemSpritePath = "sprite/BikeItem/Engine/";
    string brakeItemSpritePath = "sprite/BikeItem/Brake/";
    string handlingItemSpritePath = "sprite/BikeItem/Handling/";

    void Start()
    {
        // The coin label is filled once here; later changes arrive through
        // onCurrencyBalanceChanged.
        anim = GetComponent<Animator>();
        totalCoin.text = SoomlaManager.Instance.GetBalance() + " ";
    }

    void OnEnable()
    {
        loadingObject.SetActive(false);
        // Upgrade results and balance changes are handled only while the popup is enabled, so the
        // handlers are paired with OnDisable.
        Soomla.Store.StoreEvents.OnGoodUpgrade += OnUpdateItemCallback;
        Soomla.Store.StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
    }

    void OnDisable()
    {
        loadingObject.SetActive(false);
        Soomla.Store.StoreEvents.OnGoodUpgrade -= OnUpdateItemCallback;
        Soomla.Store.StoreEvents.OnCurrencyBalanceChanged -= onCurrencyBalanceChanged;
    }

    public void OnUpgradeButtonClicked()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        UpgradeCurrentItem();
    }

    void UpgradeCurrentItem()
    {
        UpGradeItem(currentItemType);
    }

    public void OnCloseButtonClicked()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button_back);
        Show(false);
    }

    /// <summary>
    /// Only sets an animator trigger and records the state; it does not activate or deactivate the
    /// game object. The animator is fetched in Start, so Show needs Start to have run.
    /// </summary>
    public void Show(bool show)
    {
        if (show)
        {
            anim.SetTrigger("DoFadeIn");
            currentState = MenuState.DoFadeIn;
        }
        else
        {
            anim.SetTrigger("DoFadeOut");
            currentState = MenuState.DoFadeOut;
        }
    }

    public void UpdateItemInfo(GameConst.GARAGEBIKEITEM itemType)
    {
        this.currentItemType = itemType;
        bikeInfo = MainMenuManager.Instance.bikeSelectionMenu.currentbikeInfo;
        // Defaults used when itemType matches no case: level 1, price 0 and the acceleration
        // folder.
        int itemLevel = 1;
        int itemPrice = 0; 
        string itemSpritePath = accelerationItemSpritePath;
        switch (itemType)
        {
            case GameConst.GARAGEBIKEITEM.ACCELERATION:
                itemLevel = bikeInfo.accelerFactor.currentLevel;
                itemPrice = bikeInfo.accelerFactor.getItemPrice();
                // Below the maximum level the popup shows the sprite of the next level, the one
                // being bought; at the maximum it shows the sprite of the current level. For
                // example, currentLevel 2 loads sprite 3 from the folder.
                if (itemLevel < GameConst.MAX_BIKE_ITEM_LEVEL)
                {
                    itemSpritePath = accelerationItemSpritePath + (bikeInfo.accelerFactor.currentLevel + 1);
                }
                else
                {
                    itemSpritePath = accelerationItemSpritePath + bikeInfo.accelerFactor.currentLevel;
                }
                break;

            case GameConst.GARAGEBIKEITEM.ENGINE:
                // Engine entries read the bike's torque factor.
                itemLevel = bikeInfo.torque.currentLevel;
                itemPrice = bikeInfo.torque.getItemPrice();
                if (itemLevel < GameConst.MAX_BIKE_ITEM_LEVEL)
                {
                    itemSpritePath = engineItemSpritePath + (bikeInfo.torque.currentLevel + 1);
                }
                else
                {
                    itemSpritePath = engineItemSpritePath + bikeInfo.torque.currentLevel;
                }
                break;

            case GameConst.GARAGEBIKEITEM.BRAKE:
                itemLevel = bikeInfo.brakeFactor.currentLevel;
                itemPrice = bikeInfo.brakeFactor.getItemPrice();
                if (itemLevel < GameConst.MAX_BIKE_ITEM_LEVEL)
                {
                    itemSpritePath = brakeItemSpritePath + (bikeInfo.brakeFactor.currentLevel + 1);
                }
                else
                {
                    itemSpritePath = brakeItemSpritePath + bikeInfo.brakeFactor.currentLevel;
                }
                break;

            case GameConst.GARAGEBIKEITEM.HANDLING:
                // Handling entries read the bike's steering factor.
                itemLevel = bikeInfo.steerFactor.currentLevel;
                itemPrice = bikeInfo.steerFactor.getItemPrice();
                if (itemLevel < GameConst.MAX_BIKE_ITEM_LEVEL)
                {
                    itemSpritePath = handlingItemSpritePath + (bikeInfo.steerFactor.currentLevel + 1);
                }
                else
                {
                    itemSpritePath = handlingItemSpritePath + bikeInfo.steerFactor.currentLevel;
                }
                break;

            default:
                break;
        }

        itemTitleText.text = itemType.ToString();
        // The level shown is one above the stored level, so a stored 2 reads "Level: 3". At the
        // maximum this text is replaced by "Level: MAX" below.
        itemLevelText.text = "Level: " + (itemLevel +1);
        if (itemLevel < GameConst.MAX_BIKE_ITEM_LEVEL)
            itemPriceText.text = "Price: " + itemPrice.ToString();
        else
            itemPriceText.text = "N/A";
        // Resources.Load returns null when no sprite exists at the path, which leaves the image
        // with no sprite.
        itemImage.sprite = Resources.Load<Sprite>(itemSpritePath);

        // At the maximum the button is disabled and labelled MAX, so no further upgrade can be
        // started from this popup.
        if (itemLevel >= GameConst.MAX_BIKE_ITEM_LEVEL)
        {
            btnUpgrade.interactable = false;
            btnUpgrade.GetComponentInChildren<Text>().text = "MAX";
            itemLevelText.text = "Level: MAX";
        }
        else
        {
            btnUpgrade.interactable = true;
            btnUpgrade.GetComponentInChildren<Text>().text = "UPDATE";
        }
    }

    /// <summary>
    /// Returns true when an upgrade was requested. The level is raised on the local BikeInfo at
    /// once, while the store upgrade finishes later through OnUpdateItemCallback. The price is
    /// compared with the balance read before any change. All four item types follow the same
    /// pattern, each with its own factor and its own set of virtual goods.
    /// </summary>
    bool UpGradeItem(GameConst.GARAGEBIKEITEM itemType)
    {
        bool isSuccess = false;
        // Falls back to the selected bike if UpdateItemInfo has not set one yet.
        if (bikeInfo == null)
        {
            bikeInfo = MainMenuManager.Instance.bikeSelectionMenu.currentbikeInfo;
        }
        int playerCoin = SoomlaManager.Instance.GetBalance();

        switch (itemType)
        {
            case GameConst.GARAGEBIKEITEM.ACCELERATION:

                // An item is affordable when its price is at most the balance. A price of 300
                // succeeds with 300 coins; with 299 coins the shop opens instead.
                if (bikeInfo.accelerFactor.getItemPrice() <= playerCoin)
                {
                    loadingObject.SetActive(true);
                    bikeInfo.accelerFactor.NextLevel();
                    // Each bike model maps to its own acceleration good in SoomlaManager.VirtualG,
                    // so the store keeps a separate level for each bike.
                    switch (bikeInfo.Model)
                    {
                        case MotoModel.HARLEY:
                            SoomlaManager.Instance.UpgradeGood(SoomlaManager.VirtualG.MOTO_HARLEY_ACCEL);
                            break;
                        case MotoModel.HONDA_CBR:
                            SoomlaManager.Instance.UpgradeGood(SoomlaManager.VirtualG.MOTO_HONDA_CBR_ACCEL);
                            break;
                        case MotoModel.HONDA_CRV:
                            SoomlaManager.Instance.UpgradeGood(SoomlaManager.VirtualG.MOTO_HONDA_CRV_ACCEL);
                            break;
                        case MotoModel.HONDA_1:
                            SoomlaManager.Instance.UpgradeGood(SoomlaManager.VirtualG.MOTO_YAMAHA_XSM_ACCEL);
                            break;
                        case MotoModel.KAWASAKI_ZX7RR:
                            SoomlaManager.Instance.UpgradeGood(SoomlaManager.VirtualG.MOTO_KAWASAKI_XZ7RR_ACCEL);
                            break;
                        default:
                            break;
                    }
                    isSuccess = true;
                }
                else
                {
                    // Not enough coins: the shop menu opens and neither the level nor the store
                    // changes.
                    MainMenuManager.Instance.ShowMenuShop();
                }

                break;
            case GameConst.GARAGEBIKEITEM.ENGINE:

                // Same flow for the engine, using the torque factor and the torque goods.
                if (bikeInfo.torque.getItemPrice() <= playerCoin)
                {
                    bikeInfo.torque.NextLevel();

                    loadingObject.SetActive(true);
                    switch (bikeInfo.Model)
                    {
                        case MotoModel.HARLEY:
                            SoomlaManager.Instance.UpgradeGood(SoomlaManager.VirtualG.MOTO_HARLEY_TORQUE);
                            break;
                        case MotoModel.HONDA_CBR:
                            SoomlaManager.Instance.UpgradeGood(SoomlaManager.VirtualG.MOTO_HONDA_CBR_TORQUE);
                            break;
                        case MotoModel.HONDA_CRV:
                            SoomlaManager.Instance.UpgradeGood(SoomlaManager.VirtualG.MOTO_HONDA_CRV_TORQUE);
                            break;
                        case MotoModel.HONDA_1:
                            SoomlaManager.Instance.UpgradeGood(SoomlaManager.VirtualG.MOTO_YAMAHA_XSM_TORQUE);
                            break;
                        case MotoModel.KAWASAKI_ZX7RR:
                            SoomlaManager.Instance.UpgradeGood(SoomlaManager.VirtualG.MOTO_KAWASAKI_XZ7RR_TORQUE);
                            break;
                        default:
                            break;
                    }
                    isSuccess = true;
                }
                else
                {
                    MainMenuManager.Instance.ShowMenuShop();
                }

                break;
            case GameConst.GARAGEBIKEITEM.BRAKE:

                // Same flow for brakes, using the brake factor and the brake goods.
                if (bikeInfo.brakeFactor.getItemPrice() <= playerCoin)
                {
                    loadingObject.SetActive(true);
                    bikeInfo.brakeFactor.NextLevel();

                    switch (bikeInfo.Model)
                    {
                        case MotoModel.HARLEY:
                            SoomlaManager.Instance.UpgradeGood(SoomlaManager.VirtualG.MOTO_HARLEY_BRAKE);
                            break;
                        case MotoModel.HONDA_CBR:
                            SoomlaManager.Instance.UpgradeGood(SoomlaManager.VirtualG.MOTO_HONDA_CBR_BRAKE);
                            break;
                        case MotoModel.HONDA_CRV:
                            SoomlaManager.Instance.UpgradeGood(SoomlaManager.VirtualG.MOTO_HONDA_CRV_BRAKE);
                            break;
                        case MotoModel.HONDA_1:
                            SoomlaManager.Instance.UpgradeGood(SoomlaManager.VirtualG.MOTO_YAMAHA_XSM_BRAKE);
                            break;
                        case MotoModel.KAWASAKI_ZX7RR:
                            SoomlaManager.Instance.UpgradeGood(SoomlaManager.VirtualG.MOTO_KAWASAKI_XZ7RR_BRAKE);
                            break;
                        default:
                            break;
                    }
                    isSuccess = true;
                }
                else
                {
                    MainMenuManager.Instance.ShowMenuShop();
                }

                break;
            case GameConst.GARAGEBIKEITEM.HANDLING:

                // Same flow for handling, using the steering factor and the steer goods.
                if (bikeInfo.steerFactor.getItemPrice() <= playerCoin)
                {
                    bikeInfo.steerFactor.NextLevel();

                    loadingObject.SetActive(true);
                    switch (bikeInfo.Model)
                    {
                        case MotoModel.HARLEY:
                            SoomlaManager.Instance.UpgradeGood(SoomlaManager.VirtualG.MOTO_HARLEY_STEER);
                            break;
                        case MotoModel.HONDA_CBR:
                            SoomlaManager.Instance.UpgradeGood(SoomlaManager.VirtualG.MOTO_HONDA_CBR_STEER);
                            break;
                        case MotoModel.HONDA_CRV:
                            SoomlaManager.Instance.UpgradeGood(SoomlaManager.VirtualG.MOTO_HONDA_CRV_STEER);
                            break;
                        case MotoModel.HONDA_1:
                            SoomlaManager.Instance.UpgradeGood(SoomlaManager.VirtualG.MOTO_YAMAHA_XSM_STEER);
                            break;
                        case MotoModel.KAWASAKI_ZX7RR:
                            SoomlaManager.Instance.UpgradeGood(SoomlaManager.VirtualG.MOTO_KAWASAKI_XZ7RR_STEER);
                            break;
                        default:
                            break;
                    }
                    isSuccess = true;
                }
                else
                {
                    MainMenuManager.Instance.ShowMenuShop();
                }

                break;
            default:
                break;
        }
        return isSuccess;
    }

    /// <summary>
    /// Store event for a finished upgrade. Whatever good id arrives, the code after the switch
    /// runs. It hides the loading indicator, redraws this popup for the current item, refreshes the
    /// bike info panel and saves player data so the raised level persists.
    /// </summary>
    public void OnUpdateItemCallback(Soomla.Store.VirtualGood good, Soomla.Store.UpgradeVG currentUpgrade)
    {
        switch (good.ItemId)
        {
            case "com.syvivo.motoracing.moto_harley_Accel":
                break;
            case "com.syvivo.motoracing.moto_harley_Steer":
                break;
            case "com.syvivo.motoracing.moto_harley_Brake":
                break;
            case "com.syvivo.motoracing.moto_harley_Torque":
                break;

            case "com.syvivo.motoracing.moto_honda_cbr_Accel":
                break;
            case "com.syvivo.motoracing.moto_honda_cbr_Steer":
                break;
            case "com.syvivo.motoracing.moto_honda_cbr_Brake":
                break;
            case "com.syvivo.motoracing.moto_honda_cbr_Torque":
                break;

            case "com.syvivo.motoracing.moto_honda_crv_Accel":
                break; ;
            case "com.syvivo.motoracing.moto_honda_crv_Steer":
                break;
            case "com.syvivo.motoracing.moto_honda_crv_Brake":
                break;
            case "com.syvivo.motoracing.moto_honda_crv_Torque":
                break;

            case "com.syvivo.motoracing.moto_yamaha_xsm_Accel":
                break;
            case "com.syvivo.motoracing.moto_yamaha_xsm_Steer":
                break;
            case "com.syvivo.motoracing.moto_yamaha_xsm_Brake":
                break;
            case "com.syvivo.motoracing.moto_yamaha_xsm_Torque":
                break;

            case "com.syvivo.motoracing.moto_kawasaki_xz7rr_Accel":
                break;
            case "com.syvivo.motoracing.moto_kawasaki_xz7rr_Steer":
                break;
            case "com.syvivo.motoracing.moto_kawasaki_xz7rr_Brake":
                break;
            case "com.syvivo.motoracing.moto_kawasaki_xz7rr_Torque":
                break;
            default:
                break;
        }
        loadingObject.SetActive(false);
        UpdateItemInfo(currentItemType);
        MainMenuManager.Instance.popupBikeInfo.UpdateBikeInfo();
        LevelLoadManager.Instance.SavePlayerInfo(LevelLoadManager.Instance.playerData);
    }

    /// <summary>
    /// Balance update from the store. Any exception while writing the label is logged rather than
    /// passed back into the event.
    /// </summary>
    public void onCurrencyBalanceChanged(Soomla.Store.VirtualCurrency virtualCurrency, int balance, int amountAdded)
    {
        try
        {
            totalCoin.text = balance + " ";
        }
        catch (System.Exception e)
        {
            Debug.Log(e.Message);
        }
    }
}
