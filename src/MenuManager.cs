/*
 * Tracks which menus the player has opened as a stack of GameMenu names and routes each show
 * request to the menu manager of the scene that owns that menu. ShowMenu sorts a
 * GameConst.GameMenu value into an in-game group, a main-menu group or popups that are not
 * tracked. The first two groups update the stack and then either show the menu in the current
 * scene or load a scene, while untracked popups are shown without touching history. Back pops the
 * stack and reshows the new top, so every entry must be a name that Enum.Parse can turn back into
 * a GameMenu. LoadLevel and LoadRaceLevel clear the history whenever they load a scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class MenuManager : MonoBehaviour
{
    /// <summary>
    /// History of opened menus, with the most recently shown one on top. Entries are written as
    /// menu.ToString() so Back can parse them back into GameMenu values. The stack is created in
    /// Start, so ShowMenu, Back and both loaders need Start to have run first.
    /// </summary>
    public Stack<string> menus;
    // Use this for initialization
    void Start()
    {
        menus = new Stack<string>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// When keepMenuCurrent is true the menu is shown but history is left as it is, so a later Back
    /// returns to whatever was on top before this call.
    /// </summary>
    public void ShowMenu(GameConst.GameMenu menu, bool keepMenuCurrent = false)
    {
        switch (menu)
        {
            case GameConst.GameMenu.IngameGameClearController:
            case GameConst.GameMenu.IngameGameOverController:
            
            case GameConst.GameMenu.IngameHUDMenuController:
            case GameConst.GameMenu.IngameMainMenuController:
            case GameConst.GameMenu.IngameMenuOption:
            case GameConst.GameMenu.IngameMenuMap:
            case GameConst.GameMenu.IngameMenuMapInfo:
            case GameConst.GameMenu.IngameHighScoreController:
            case GameConst.GameMenu.IngameMenuShopController:
            case GameConst.GameMenu.RaceResultController:            
            case GameConst.GameMenu.IngameChampionshipTrackDetail:
                // A menu that is already in history is unwound to instead of being pushed twice.
                // For example, with IngameMainMenuController and then IngameMenuOption pushed,
                // showing IngameMainMenuController again pops IngameMenuOption and leaves the
                // earlier entry on top.
                if (!keepMenuCurrent)
                {
                    if (!menus.Contains(menu.ToString()))
                    {
                        menus.Push(menu.ToString());
                    }
                    else
                    {
                        while (menus.Peek() != menu.ToString() && menus.Count > 0)
                        {
                            menus.Pop();
                        }
                    }
                }

                // In-game menus can only be drawn by the in-game manager while the action scene is
                // current; from any other scene the current scene is loaded through
                // Utils.LoadLevel instead.
                if (GameConst.CurrentScene == GameConst.SCENE.ActionPhase)
                {
                    IngameMenuManager.Instance.ShowMenu(menu, MenuState.DoFadeIn);
                }
                else
                {
                    Utils.LoadLevel(GameConst.CurrentScene);
                }
                break;

            case GameConst.GameMenu.MainMenu:
            case GameConst.GameMenu.MenuBonus:
            case GameConst.GameMenu.MenuContinueGame:
            case GameConst.GameMenu.MenuExitPopup:
            case GameConst.GameMenu.MenuHighScoreController:
            case GameConst.GameMenu.MenuMap:
            case GameConst.GameMenu.MenuMapInfo:
            case GameConst.GameMenu.MenuOption:
            case GameConst.GameMenu.MenuSelectGameMode:
            case GameConst.GameMenu.MenuSelectLevel:
            case GameConst.GameMenu.MenuShop:
            case GameConst.GameMenu.MainMenuBikeSelection:
            case GameConst.GameMenu.MenuGarageController:
            case GameConst.GameMenu.MenuSelectBiker:
            case GameConst.GameMenu.MenuSelectBikeColor:
            case GameConst.GameMenu.MenuSingleRaceSelection:            
            case GameConst.GameMenu.MenuChampionship:
            case GameConst.GameMenu.MenuChampionShipDetail:
            case GameConst.GameMenu.MenuSingleRaceTrackDetail:
            case GameConst.GameMenu.MenuChampionshipTrackDetail:            
            case GameConst.GameMenu.MenuRoomManager:
            case GameConst.GameMenu.MenuWaitingRoomController:                
                // Same history rule as the in-game group, so ShowMenu never pushes a name that is
                // already on the stack.
                if (!keepMenuCurrent)
                {
                    if (!menus.Contains(menu.ToString()))
                    {
                        menus.Push(menu.ToString());
                    }
                    else
                    {
                        while (menus.Peek() != menu.ToString())
                        {
                            menus.Pop();
                        }
                    }
                }

                // Main-menu screens are shown directly only when the main menu scene is current;
                // otherwise this call loads that scene and shows nothing itself.
                if (GameConst.CurrentScene == GameConst.SCENE.MainMenu)
                {
                    MainMenuManager.Instance.ShowMenu(menu, MenuState.DoFadeIn);
                }
                else
                {
                    Utils.LoadLevel(GameConst.SCENE.MainMenu);
                }
                break;

            // This group and the next are shown without touching history, so Back never returns to
            // them and goes to the tracked menu beneath. These two are always sent to the in-game
            // manager, whatever scene is current.
            case GameConst.GameMenu.IngameBonusController:
            case GameConst.GameMenu.IngameNewGameMenu:
                IngameMenuManager.Instance.ShowMenu(menu, MenuState.DoFadeIn);
                break;                

            case GameConst.GameMenu.MainMenuRegister:
            case GameConst.GameMenu.MainMenuUpdateVersion:
            case GameConst.GameMenu.MenuCommingSoon:
                MainMenuManager.Instance.ShowMenu(menu, MenuState.DoFadeIn);
            break;
            // Any other menu value is ignored.
            default:
            break;
        }
    }

    /// <summary>
    /// With NONE, Back drops the current entry and reshows the one below it without pushing,
    /// because that entry is already on the stack. Any other value is passed to ShowMenu as a
    /// direct jump that follows the usual history rules.
    /// </summary>
    public void Back(GameConst.GameMenu menu = GameConst.GameMenu.NONE, bool keepMenuCurrent = false)
    {
        if (menu == GameConst.GameMenu.NONE)
        {
            // Going back needs at least two entries: one to discard and one to return to.
            if (menus.Count > 1)
            {
                menus.Pop();
                string previousMenu = menus.Peek();
                GameConst.GameMenu lastMenu = (GameConst.GameMenu)System.Enum.Parse(typeof(GameConst.GameMenu), previousMenu);
                // The previous menu goes straight to the current scene's manager, with no scene
                // load, even if it belongs to the other scene.
                if (GameConst.CurrentScene == GameConst.SCENE.ActionPhase)
                {
                    IngameMenuManager.Instance.ShowMenu(lastMenu, MenuState.DoFadeIn);
                }
                else
                {
                    MainMenuManager.Instance.ShowMenu(lastMenu, MenuState.DoFadeIn);
                }
            }
            else
            {
                // With nothing to go back to, the back action opens the in-game main menu during a
                // race, or the exit popup elsewhere. Both go through ShowMenu and so are recorded
                // in history.
                if (GameConst.CurrentScene == GameConst.SCENE.ActionPhase)
                {
                    ShowMenu(GameConst.GameMenu.IngameMainMenuController, false);
                }
                else
                {
                    ShowMenu(GameConst.GameMenu.MenuExitPopup, false);
                }
            }
        }
        else
        {
            ShowMenu(menu, keepMenuCurrent);
        }
    }

    public void BackToMainMenu()
    {
        ShowMenu(GameConst.GameMenu.MainMenuBikeSelection, false);
    }

    /// <summary>
    /// Resets timeScale to 1 so the new scene does not start with a paused or slowed clock. The
    /// GameConst scene fields are updated before the load, so code running in the new scene already
    /// sees them.
    /// </summary>
    public void LoadLevel(GameConst.SCENE scene)
    {
        Time.timeScale = 1;
        GameConst.PreviousScene = GameConst.CurrentScene;
        GameConst.CurrentScene = scene;
        // Only the main menu and action scenes are loaded, each after clearing menu history. Any
        // other value still updates both scene fields but loads nothing.
        switch (scene)
        {
            case GameConst.SCENE.MainMenu:
                menus.Clear();
                SceneManager.LoadScene(scene.ToString());
                break;            
            case GameConst.SCENE.ActionPhase:
                menus.Clear();
                SceneManager.LoadScene(GameConst.SCENE.ActionPhase.ToString());
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Takes the scene as a name string. An unknown name overwrites PreviousScene, leaves
    /// CurrentScene unchanged and loads nothing.
    /// </summary>
    public void LoadRaceLevel(string sceneName)
    {
        Time.timeScale = 1;
        GameConst.PreviousScene = GameConst.CurrentScene;
        
        switch (sceneName)
        {
            case "MainMenu":
                GameConst.CurrentScene = GameConst.SCENE.MainMenu;
                menus.Clear();
                SceneManager.LoadScene(sceneName);
                break;            
            case "ActionPhase":
                GameConst.CurrentScene = GameConst.SCENE.ActionPhase;
                menus.Clear();
                SceneManager.LoadScene(GameConst.SCENE.ActionPhase.ToString());
                break;
            default:
                break;
        }
    }    
}
