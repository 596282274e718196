using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Menu bonus controller
/// </summary>
public class MenuBonus : BaseMenuController
{
    /// <summary>
    /// Unity function
    /// </summary>
    void Start()
    {
        base.Initialize();
    }

    /// <summary>
    /// handle menu fadeout or not
    /// </summary>
    /// <param name="state"></param>
    public override void HandleMenuState(MenuState state)
    {
        try
        {
            // Base state handling runs first, so currentState already holds the new state.
            base.HandleMenuState(state);
            //tunning add gift
            if (currentState == MenuState.DoFadeIn)
            {
                // Bonus is added on every fade-in, not only the first.
                AddBonus();
            }
        }
        catch (System.Exception ex)
        {
            Debug.LogError(ex.Message);
        }
    }

    /// <summary>
    /// add bonus
    /// </summary>
    private void AddBonus()
    {
    }

    /// <summary>
    /// On ok clicked
    /// </summary>
    public void OnOKClicked()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        MainMenuManager.Instance.ShowMainMenu();
    }
}
