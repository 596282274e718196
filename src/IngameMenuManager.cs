/*
 * Scene-wide singleton that owns the in-game menus. Start builds the list of controllers, and one
 * frame later CreateNewGame sets the time scale back to 1, shows the HUD, hides the top banner and
 * caches a full-screen ad. ShowMenu fades out every listed menu whose class name differs from the
 * requested name and applies the requested state to the match. The Show helper methods go through
 * GameHelper's menu manager instead.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class IngameMenuManager : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake; Instance stays null until that Awake has run.
	/// </summary>
	private static IngameMenuManager _instance = null;
	public static IngameMenuManager Instance
	{
		get
		{
			return _instance;
		}
	}

	private List<BaseMenuController> menulist;

	private BaseMenuController currentMenu;

	public IngameHUDMenuController hudMenu;
	public IngameMainMenuController ingameMainMenu;
	public IngameMenuOption optionMenu;
	public IngameGameClearController gameClearMenu;
	public IngameGameOverController gameOverMenu;
	public IngameHighScoreController highscoreMenu;
	public IngameNewGameMenu newGameMenu;
	public IngameChampionshipTrackDetail trackdetailMenu;
	public LoadingController loading;
	public MotorCamera motorCamera;
	public RaceResultController raceResultMenu;
	public IngameMenuShopController shopMenu;
	public IngameMenuMap mapMenu;
	public IngameMenuMapInfo mapInfoMenu;
	public IngameBonusController bonusMenu;


	/// <summary>
	/// A second manager destroys its whole game object and leaves the first one as Instance.
	/// </summary>
	void Awake()
	{
		//Check if instance already exists
		if (_instance != null && _instance != this)
		{
			//Destroy this, this enforces our singleton pattern so there can only be one instance
			Destroy(gameObject);
		}
		else
		{
			//Set _instance to this 
			_instance = this;
		}
	}

	// Use this for initialization
	void Start () {
		InitObject();
		StartCoroutine(LateInit());
	}

	IEnumerator LateInit()
	{
		// Waits one frame; by then Start has run on the menus active at scene load and their
		// Animators are fetched.
		yield return null;
		CreateNewGame();
	}

	// Update is called once per frame
	void Update () {
		HandleBackey();
	}

	void HandleBackey() {
		// Escape is ignored while the game over, game clear or new game panel is faded in.
		if (Input.GetKeyUp(KeyCode.Escape)) {
			if (gameOverMenu.currentState == MenuState.DoFadeIn 
			    || gameClearMenu.currentState == MenuState.DoFadeIn
			    || newGameMenu.currentState == MenuState.DoFadeIn) {
				return;
			}
			// currentMenu is the last menu faded in through ShowMenu, or the HUD as set by
			// InitObject.
			currentMenu.HandleBackey();
		}
	}

	public void InitObject() {
		// Every field must be assigned, because ShowMenu calls each entry in this list.
		menulist = new List<BaseMenuController>();
		menulist.Add(hudMenu);
		menulist.Add(ingameMainMenu);
		menulist.Add(optionMenu);
		menulist.Add(gameClearMenu);
		menulist.Add(gameOverMenu);
		menulist.Add(highscoreMenu);
		menulist.Add(newGameMenu);
		menulist.Add(raceResultMenu);
		menulist.Add(trackdetailMenu);
		menulist.Add(shopMenu);
		menulist.Add(mapMenu);
		menulist.Add(mapInfoMenu);
		menulist.Add(bonusMenu);
		currentMenu = hudMenu;
	}

	public void ShowLoadingAnim(bool IsShow) {
		loading.ShowLoadingAnim(IsShow);
	}

	public void ShowLoadingProgressBar(bool IsShow) {
		loading.ShowProgressBar(IsShow);
	}

	public void UpdateProgressBar(float amount) {
		loading.UpdateProgressBar(amount);
	}

	public void CreateNewGame() {
		Time.timeScale = 1;
		ShowHudMenu();
		GameHelper.Instance.AdManager.HideBanner(AdPosition.TOP);
		GameHelper.Instance.AdManager.CacheFullScreen();
	}

	public void ShowMenu(GameConst.GameMenu menuName, MenuState state = MenuState.DoFadeIn) {
		foreach (BaseMenuController menu in menulist) {
			// Menus are matched by comparing the class name with the enum name. A class with no
			// matching enum value can only be faded out.
			if (menu.GetType().Name != menuName.ToString()) {
				menu.DoFadeOut();
			}
			else {
				menu.HandleMenuState(state);
				// Only a fade-in changes currentMenu. Showing the HUD also sets the time scale
				// back to 1, which ends a pause.
				if (state == MenuState.DoFadeIn) {
					currentMenu = menu;
					if (menuName == GameConst.GameMenu.IngameHUDMenuController)
					{
						Time.timeScale = 1;
					}
				}
			}
		}
	}

	public void HideMenu() {
		// NONE matches no class, so every menu gets DoFadeOut: menus that are faded in animate
		// out, and the rest go to idle.
		ShowMenu(GameConst.GameMenu.NONE);
	}

	public void ShowHudMenu() {
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.IngameHUDMenuController, false);
	}

	public void ShowIngameMenu() {
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.IngameMainMenuController, false);
	}

	public void ShowMapMenu() {
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.IngameMenuMap, false);
	}

	public void ShowMapInfoMenu() {
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.IngameMenuMapInfo, false);
	}

	public void ShowShopMenu() {
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.IngameMenuShopController, false);
	}

	public void ShowHighScore() {
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.IngameHighScoreController, false);
	}

	public void ShowBonusMenu() {
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.IngameBonusController, false);
	}

	public void ShowOptionMenu() {
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.IngameMenuOption, false);
	}

	public void ShowGameClearMenu() {
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.IngameGameClearController, false);
	}

	public void ShowGameOverMenu() {
		Instance.gameOverMenu.UpdateText();
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.IngameGameOverController, false);
	}

	public void ShowRaceResultMenu() {
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.RaceResultController, false);
	}

	public void ShowTrackDetailMenu() {
		// The panel is filled from the championship's current track index before it is shown.
		trackdetailMenu.BuildDataView(LevelLoadManager.Instance.championShip.currentTrack);
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.IngameChampionshipTrackDetail, false);
	}

}
