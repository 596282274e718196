/*
 * Update-notice menu: after the base menu setup in Start, its buttons either open a store rating
 * page or return through the shared menu manager to the main menu.
 */
using UnityEngine;

/// <summary>
/// Update version menu
/// </summary>
public class MainMenuUpdateVersion : BaseMenuController
{

    /// <summary>
    /// Unity function
    /// </summary>
    void Start()
    {
        base.Initialize();
    }

    /// <summary>
    /// Unity function
    /// </summary>
    void Update()
    {
    }

    public void OpenRateLink()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        // The build flag picks which of two store rating links gets opened.
        if (APIConsts.ISAMAZONBUILD)
        {
            Application.OpenURL(APIConsts.AMAZONSTORE_RATE_LINK);
        }
        else
        {
            Application.OpenURL(APIConsts.ANDROID_RATE_LINK);
        }
    }

    public void OnBackButtonClicked()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button_back);
        GameHelper.Instance.menuManager.BackToMainMenu();
    }
}
