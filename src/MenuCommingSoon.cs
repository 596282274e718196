using UnityEngine;

/// <summary>
/// coming soon menu
/// </summary>
public class MenuCommingSoon : BaseMenuController
{
    /// <summary>
    /// Init some data
    /// </summary>
    void Start()
    {
        base.Initialize();
    }

    void Update()
    {
    }

    /// <summary>
    /// on back button clicked
    /// </summary>
    public void OnBackButtonClicked()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button_back);
        // Returns to the main menu, not to the previous menu.
        GameHelper.Instance.menuManager.BackToMainMenu();
    }
}
