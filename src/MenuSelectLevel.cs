/*
 * Difficulty menu: each button writes its APIConsts.GameLevel value, cast to int, into
 * APIConsts.gameLevel, plays a click and reloads GameConst.CurrentScene. Back steps the menu
 * manager back with no target menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuSelectLevel : BaseMenuController {
	public Button easy;
	public Button normal;
	public Button hard;

	// Use this for initialization
	void Start () {
	 	base.Initialize();
	}

	public void OnButtonEasyClicked()
	{
		// The value is set before the scene load starts.
		APIConsts.gameLevel = (int)APIConsts.GameLevel.EASY;
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		Utils.LoadLevel(GameConst.CurrentScene);
		
	}

	public void OnButtonHardClicked()
	{
		APIConsts.gameLevel = (int)APIConsts.GameLevel.HARD;
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		Utils.LoadLevel(GameConst.CurrentScene);
	}

	public void OnButtonNormalClicked()
	{
		APIConsts.gameLevel = (int)APIConsts.GameLevel.NORMAL;
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		Utils.LoadLevel(GameConst.CurrentScene);
	}

	public  void OnButtonBackClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button_back);
		GameHelper.Instance.menuManager.Back(GameConst.GameMenu.NONE);
	}
}
