/*
 * In-game options. Each toggle writes its GameConst flag as 1 or 0 and at once shows or hides the
 * matching HUD controls, so the change takes effect mid-race. The back key returns to the in-game
 * menu.
 */
using UnityEngine;

public class IngameMenuOption : MenuOption {

	// Use this for initialization
	void Start () {
		Initialize();
		InitOption();
	}

	public override void HandleBackey() {
		Utils.PlaySound(GameConst.GameSound.sfx_button_back);
		IngameMenuManager.Instance.ShowIngameMenu();
	}

	public override void EnableAutoAccelerater(bool enable) {
		if (enable) {
			GameConst.autoAccelerater = 1;
			IngameMenuManager.Instance.hudMenu.ShowAcceleraterPedal(false);
		}
		else {
			GameConst.autoAccelerater = 0;
			IngameMenuManager.Instance.hudMenu.ShowAcceleraterPedal(true);
		}
	}

	/// <summary>
	/// Shows or hides the steer buttons.
	/// </summary>
	public override void EnableSteerControl(bool enable) {
		// This also stores the choice in useSteerControl, which the HUD's FixedUpdate reads to
		// choose between button and tilt steering.
		if (enable) {
			GameConst.useSteerControl = 1;
			IngameMenuManager.Instance.hudMenu.EnableSteerControl(true);
		}
		else {
			GameConst.useSteerControl = 0;
			IngameMenuManager.Instance.hudMenu.EnableSteerControl(false);
		}
	}
}
