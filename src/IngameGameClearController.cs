/*
 * Race-won panel. Its buttons either reload the action scene behind the loading animation, or
 * request the top scores and open the in-game high scores, or go to the main menu, leaving the
 * network room first in multiplayer. UpdateText copies the stored high score and target into the
 * labels.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class IngameGameClearController : BaseMenuController {

	public Text raceTime;
	public Text playerPosition;

	// Use this for initialization
	void Start () {
		Initialize();
	}

	public void OnPlayAgainButtonClicked() {
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		IngameMenuManager.Instance.ShowLoadingAnim(true);
		SceneManager.LoadSceneAsync(GameConst.SCENE.ActionPhase.ToString());
	}

	public void OnHighScoreButtonClicked() {
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		IngameMenuManager.Instance.highscoreMenu.GetTopHighScore();
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.IngameHighScoreController, false);
	}

	public void OnMainMenuButtonClicked() {
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		if (LevelLoadManager.Instance.IsMultiplayer) {
			LevelLoadManager.Instance.networkManager.LeaveRoom();
		}
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MainMenu, false);
	}

	public void UpdateText() {
		raceTime.text = APIConsts.highScore.ToString();
		playerPosition.text = APIConsts.target.ToString();
	}

	/// <summary>
	/// The back key only plays the back sound and does not switch menus.
	/// </summary>
	public override void HandleBackey() {
		Utils.PlaySound(GameConst.GameSound.sfx_button_back);
	}
}
