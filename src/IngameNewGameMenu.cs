/*
 * New-game panel. Play loads the current scene through Utils. Main menu leaves the network room
 * first in multiplayer and then loads the main menu scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class IngameNewGameMenu : BaseMenuController {

	public Text targetText;

	// Use this for initialization
	void Start () {
		Initialize();
	}

	public void OnPlayButtonClicked() {
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		Utils.LoadLevel(GameConst.CurrentScene);
	}

	public void OnMainMenuButtonClicked() {
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		if (LevelLoadManager.Instance.IsMultiplayer) {
			LevelLoadManager.Instance.networkManager.LeaveRoom();
		}
		GameHelper.Instance.menuManager.LoadLevel(GameConst.SCENE.MainMenu);
	}

	public void UpdateText() {
		
	}
}
