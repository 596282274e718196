/*
 * Mode menu: each button sets LevelLoadManager.Instance.raceMode before opening its selection
 * menu, so that menu sees the chosen mode. Back and the back key both return to bike selection.
 */
using UnityEngine;

public class MenuSelectGameMode : BaseMenuController {
	// Use this for initialization
	void Start () {
	 	base.Initialize();
	}
	
	public void OnBackBtnClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button_back);
		MainMenuManager.Instance.ShowMenuBikeSelection();
	}
	
	public void OnSingleRaceBtnclicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		LevelLoadManager.Instance.raceMode = RaceMode.SingleRace;
		MainMenuManager.Instance.ShowMenuSingleRaceSelection();
		
	}
	
	public void OnChampionBtnclicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		LevelLoadManager.Instance.raceMode = RaceMode.ChampionShip;
		
		MainMenuManager.Instance.ShowMenuChamionShipSelection();
	}
	
	public override void HandleBackey()
	{
		OnBackBtnClicked();
	}
}
