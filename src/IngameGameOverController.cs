/*
 * Race-lost panel, with the same buttons as the clear panel. Retry resets the score before it
 * reloads the action scene, and main menu leaves the network room first in multiplayer. UpdateText
 * shows the stored high score and target.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class IngameGameOverController : BaseMenuController {

	public Text raceTimeText;
	public Text PositionText;

	// Use this for initialization
	void Start () {
		Initialize();
	}

	public void OnRetryButtonClicked() {
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		// Score is set back to the value saved at level end before the scene reloads.
		APIConsts.Score = APIConsts.levelEndScore;
		IngameMenuManager.Instance.ShowLoadingAnim(true);
		SceneManager.LoadSceneAsync(GameConst.SCENE.ActionPhase.ToString());
	}

	public void OnMainMenuButtonClicked() {
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		if (LevelLoadManager.Instance.IsMultiplayer) {
			LevelLoadManager.Instance.networkManager.LeaveRoom();
		}
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.MainMenu, false);
	}

	public void OnHighScoreButtonClicked() {
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		IngameMenuManager.Instance.highscoreMenu.GetTopHighScore();
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.IngameHighScoreController, false);
	}

	public void UpdateText() {
		raceTimeText.text = APIConsts.highScore.ToString();
		PositionText.text = APIConsts.target.ToString();
	}

	/// <summary>
	/// The back key only plays the back sound and leaves this panel showing.
	/// </summary>
	public override void HandleBackey() {
		Utils.PlaySound(GameConst.GameSound.sfx_button_back);
	}
}
