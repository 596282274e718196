/*
 * Shows the selected bike's top speed and four item levels as image fill amounts, each level
 * divided by GameConst.MAX_BIKE_ITEM_LEVEL. PopUPGarageItemUpgrade also calls UpdateBikeInfo after
 * each upgrade.
 */
using UnityEngine;
using UnityEngine.UI;


public class PopUpBikeInfo : MonoBehaviour
{
    public Text speedText;
    public Image accelerationImage;
    public Image brakeImage;
    public Image handlingImage;
    public Image engineImage;

    /// <summary>
    /// Set in Start. OnEnable runs before Start on first activation, so the first enable skips the
    /// refresh and only later re-enables redraw.
    /// </summary>
    bool isInited;

    void Start()
    {
        isInited = true;
    }

    void OnEnable()
    {
        if (isInited)
        {
            UpdateBikeInfo();
        }
    }

    public void UpdateBikeInfo()
    {
        BikeInfo currentBikeInfo = MainMenuManager.Instance.bikeSelectionMenu.currentbikeInfo;
        if (currentBikeInfo != null)
        {
            speedText.text = currentBikeInfo.MaxSpeed.ToString() + " km/h";
            accelerationImage.fillAmount = currentBikeInfo.accelerFactor.currentLevel / GameConst.MAX_BIKE_ITEM_LEVEL;
            brakeImage.fillAmount = currentBikeInfo.brakeFactor.currentLevel / GameConst.MAX_BIKE_ITEM_LEVEL;
            handlingImage.fillAmount = currentBikeInfo.steerFactor.currentLevel / GameConst.MAX_BIKE_ITEM_LEVEL;
            engineImage.fillAmount = currentBikeInfo.torque.currentLevel / GameConst.MAX_BIKE_ITEM_LEVEL;
        }
    }
}
