/*
 * Pause menu. Start hides the replay button in multiplayer. The other buttons reload the action
 * scene behind the loading animation, open options or the shop, or go to the main menu after
 * leaving the network room in multiplayer. The back key returns to the HUD.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class IngameMainMenuController : BaseMenuController {

	public Button btnReplay;
	// Use this for initialization
	void Start () {
		Initialize();
		RefreshButton();
		InitData();
	}

	private void InitData() {
		// Replay is offered only in single player. This runs once from Start, so a later change of
		// mode is not reflected here.
		if (LevelLoadManager.Instance.IsMultiplayer) {
			btnReplay.gameObject.SetActive(false);
		}
		else {
			btnReplay.gameObject.SetActive(true);
		}
	}

	public void OnNewGameButtonClicked() {
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		IngameMenuManager.Instance.ShowLoadingAnim(true);
		SceneManager.LoadSceneAsync(GameConst.SCENE.ActionPhase.ToString());
	}

	public void OnOptionButtonClicked() {
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.IngameMenuOption, false);
	}

	public void OnMainMenuButtonClicked() {
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		if (LevelLoadManager.Instance.IsMultiplayer) {
			LevelLoadManager.Instance.networkManager.LeaveRoom();
		}
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MainMenu, false);
	}

	public void OnShopButtonClicked() {
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.IngameMenuShopController, false);
	}

	public override void HandleBackey() {
		Utils.PlaySound(GameConst.GameSound.sfx_button_back);
		IngameMenuManager.Instance.ShowHudMenu();
	}

	public void RefreshButton() {
		if (APIConsts.IsRemovedAds == APIConsts.TRUE) {

		}
	}
}
