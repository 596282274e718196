/*
 * In-game high score panel that loads its data on Start. The back key hides a visible loading icon
 * and returns to the in-game menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class IngameHighScoreController : MenuHighScoreController {

	// Use this for initialization
	void Start () {
		Initialize();
		InitData();
	}

	public override void HandleBackey() {
		Utils.PlaySound(GameConst.GameSound.sfx_button_back);
        if (goLoadingIcon.activeSelf)
		{
			goLoadingIcon.SetActive(false);
		}
		IngameMenuManager.Instance.ShowIngameMenu();
	}

}
