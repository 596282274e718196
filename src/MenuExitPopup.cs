using UnityEngine;

/// <summary>
/// class control Exit Popup
/// </summary>
public class MenuExitPopup : BaseMenuController
{
    /// <summary>
    /// Unity function
    /// </summary>
    void Start()
    {
        base.Initialize();
    }

    /// <summary>
    /// When user click Yes
    /// </summary>
    public void OnYesBtnClicked()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        // Quit has no effect in the editor.
        Application.Quit();
    }

    /// <summary>
    /// When user click No
    /// </summary>
    public void OnNoBtnClicked()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        // Saying no returns to the main menu.
        GameHelper.Instance.menuManager.BackToMainMenu();
    }
}
