using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// control continute game
/// </summary>
public class MenuContinueGame : BaseMenuController
{
    /// <summary>
    /// endless button
    /// </summary>
    public Button btnEndless;

    /// <summary>
    /// time trial button
    /// </summary>
    public Button btnTimeTrial;

    /// <summary>
    /// stomped button
    /// </summary>
    public Button btnStomped;

    /// <summary>
    /// fossi button
    /// </summary>
    public Button btnFossil;

    // Use this for initialization
    void Start()
    {
        base.Initialize();
        // Init runs once at Start; it is empty, so opening the menu sets nothing up.
        Init();
    }

    /// <summary>
    /// init some thing, when showing menu
    /// </summary>
    public void Init()
    {
    }

    /// <summary>
    /// on close clicked
    /// </summary>
    public void OnBtnCloseClicked()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button_back);
        // Goes back one step instead of to the main menu.
        GameHelper.Instance.menuManager.Back(GameConst.GameMenu.NONE, false);
    }
}
