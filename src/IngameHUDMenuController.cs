/*
 * In-race HUD. Press handlers set hold flags, and FixedUpdate turns those flags into steer, brake
 * and throttle calls on the player controller at every physics step. Release handlers send a
 * single call with the true flag. Callers push gear, speed, RPM, lap, position and time values
 * through the Update methods. LateInit applies the saved control options shortly after Start, and
 * CountDown runs the 1-2-3-GO sequence that reveals the race info.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class IngameHUDMenuController : BaseMenuController {

	//Gear Text
	public Text gearText;
	//Speed Text
	public Text speedText;
	//Speedometer objects
	public GameObject objNeedle;
	public Button btnTurnLeft;
	public Button btnTurnRight;
	public Button btnNitro;
	public Button btnAccel;
	public Button btnBrake;
	public Text txtNitroAmount;
	public Text txtNitroTime;
	public Text warningText;
	public Text playerPosition;
	public Text lapInfo;
	public Text raceTimeText;
	public GameObject objPlayerPosition;
	public GameObject objLapInfo;
	public GameObject objRaceTime;
	public GameObject objAccPedal;
	public CountDownController countDownController;

	public Text txtPos1;
	public Text txtPos2;
	public Text txtPos3;
	public Text txtYou;

	public GameObject racingResultPanel;
	public Image lapPercent;

	/// <summary>
	/// This is set from outside; FixedUpdate does nothing while it is null.
	/// </summary>
	[HideInInspector]
	public PlayerMotoController playerMotoController;
	[HideInInspector]
	public int totalPlayers;

	private float rpm;
	private float maxRpm = 10000;
	private float needleAngle;
	private float maxNeedleAngle = -180;

	/// <summary>
	/// The press handlers set these flags and FixedUpdate reads them at every step, so holding a
	/// button keeps applying input.
	/// </summary>
	private bool turnLeftBtnOnHold;
	private bool turnRightBtnOnHold;
	private bool brakeBtnOnHold;
	private bool accBtnOnHold;

	public Text message;
	public Text message2;
	// Use this for initialization
	void Start () {
		Initialize();
		StartCoroutine(LateInit());
	}

	private IEnumerator LateInit() {
		// Waits 0.1 seconds after Start before it reads the GameConst options and the nitro
		// balance.
		yield return new WaitForSeconds(0.1f);
		// A value of 1 shows the on-screen steer buttons. Any other value hides them, and a value
		// of 0 makes FixedUpdate steer by device tilt instead.
		if (GameConst.useSteerControl == 1) {
			EnableSteerControl(true);
		}
		else {
			EnableSteerControl(false);
		}
		// With auto-accelerate on, the pedal is hidden because FixedUpdate applies throttle at
		// every step anyway.
		if (GameConst.autoAccelerater == 1) {
			ShowAcceleraterPedal(false);
		}
		else {
			ShowAcceleraterPedal(true);
		}
		ShowWrongWayMessage(false);

		RefreshNitroButton();
	}

	public void RefreshNitroButton() {
		int balance = SoomlaManager.Instance.GetBalance(SoomlaManager.VirtualG.NITRO);
		// A balance of zero or less clears both labels and disables the button. Otherwise the
		// count is shown and the timer label is cleared.
		if (balance <= 0) {
			txtNitroAmount.text = string.Empty;
			btnNitro.interactable = false;
			txtNitroTime.text = string.Empty;
		}
		else {
			txtNitroTime.text = string.Empty;
			txtNitroAmount.text = balance + string.Empty;
			btnNitro.interactable =true;
		}
	}

	public void OnPauseButtonClicked() {
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		// A time scale of zero pauses the race; IngameMenuManager.ShowMenu for the HUD and
		// CreateNewGame set it back to 1.
		Time.timeScale = 0;
		GameHelper.Instance.menuManager.ShowMenu(GameConst.GameMenu.IngameMainMenuController, false);
	}

	public void OnCamBtnClicked() {
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		IngameMenuManager.Instance.motorCamera.ChangeCamera();
	}

	public void OnTurnLeftBtnPressed() {
		turnLeftBtnOnHold = true;
	}

	public void OnTurnLeftBtnReleased() {
		turnLeftBtnOnHold = false;
		// Release sends a single steer call with the true flag, unlike the false-flag calls
		// FixedUpdate makes while the button is held.
		playerMotoController.ChangePlayerMotoSteer(-1, true);
	}

	public void OnTurnRightBtnPressed() {
		turnRightBtnOnHold = true;
	}

	public void OnTurnRightBtnReleased() {
		turnRightBtnOnHold = false;
		playerMotoController.ChangePlayerMotoSteer(1, true);
	}

	public void OnBrakeBtnPressed() {
		// Disabling the Shadow gives the button a pressed look; releasing the button turns the
		// Shadow back on.
		btnBrake.gameObject.GetComponent<Shadow>().enabled = false;
		brakeBtnOnHold = true;
	}

	public void OnBrakeBtnReleased() {
		brakeBtnOnHold = false;
		btnBrake.gameObject.GetComponent<Shadow>().enabled = true;
		// Releasing the brake sends the same true-flag accel call with value 1 that releasing the
		// throttle sends.
		playerMotoController.ChangePlayerMotoAccel(true, 1);
	}

	public void OnAccBtnPressed() {
		btnAccel.gameObject.GetComponent<Shadow>().enabled = false;
		accBtnOnHold = true;
	}

	public void OnAccBtnReleased() {
		accBtnOnHold = false;
		btnAccel.gameObject.GetComponent<Shadow>().enabled = true;
		playerMotoController.ChangePlayerMotoAccel(true, 1);
	}

	public void OnFightBtnPressed() {
		playerMotoController.PlayerAttack();
	}

	public void OnNitroBtnPressed() {
		int balance = SoomlaManager.Instance.GetBalance(SoomlaManager.VirtualG.NITRO);
		// Nitro fires only while the NITRO balance, read at the moment of the press, is above
		// zero.
		if (balance> 0) {
			playerMotoController.CallNitro();
		}
	}

	void FixedUpdate() {
		if (playerMotoController == null)
			return;
		if (turnLeftBtnOnHold) {
			playerMotoController.ChangePlayerMotoSteer(-1, false);
		}

		if (turnRightBtnOnHold) {
			playerMotoController.ChangePlayerMotoSteer(1, false);
		}
		// Brake takes priority: while it is held, it sends -1 and the throttle is skipped, even
		// with auto-accelerate on.
		if (brakeBtnOnHold) {
			playerMotoController.ChangePlayerMotoAccel(false, -1);
		}
		else {
			if (GameConst.autoAccelerater == 1 || accBtnOnHold) {
				playerMotoController.ChangePlayerMotoAccel(false, 1);
			}
		}

		// With the steer buttons off, steering follows the device tilt on x at every physics step.
		if (GameConst.useSteerControl == 0) {
			playerMotoController.SetPlayerMotoSteer(Input.acceleration.x);
		}
	}

	public void UpdateGearText(string gear) {
		gearText.text = gear;
	}

	public void UpdateSpeedText(string speed) {
		speedText.text = speed;
	}

	public void UpdateRPM(float _rpm) {
		rpm = _rpm;
		// RPM is clamped so the needle stops at -180. For example, 5000 rpm gives 5000 / 10000 *
		// -180 = -90 degrees.
		if (rpm > maxRpm)
			rpm = maxRpm;
		needleAngle = rpm / maxRpm * maxNeedleAngle;
		objNeedle.transform.localEulerAngles = new Vector3(0, 0, needleAngle);
	}

	public void UpdatePlayerPosition() {
		// With Order 2 and 6 players, this shows "Pos: 2/6".
		playerPosition.text = "Pos: " + playerMotoController.Order.ToString()+ "/" + totalPlayers;
	}

	public void UpdateLapInfo() {
		// currentLap starts at zero, so lap 0 of 3 shows as "Lap: 1/3".
		lapInfo.text = "Lap: " + (playerMotoController.currentLap + 1).ToString() + "/" + playerMotoController.totalLaps;
		// Lap progress is measured along z from the first waypoint, where laps start.
		lapPercent.fillAmount = (playerMotoController.transform.position.z - RaceManager.Instance.waypoints[0].position.z) / playerMotoController.LapLenght;
	}

	public void UpdateRaceTime() {
		raceTimeText.text = Utils.ConvertTimeFormat((int)(Time.time - playerMotoController.StartTime));
	}

	private void ShowRaceInfo(bool show) {
		objPlayerPosition.SetActive(show);
		objLapInfo.SetActive(show);
		objRaceTime.SetActive(show);
		racingResultPanel.SetActive(show);
	}

	public void ShowWrongWayMessage (bool show) {
		warningText.gameObject.SetActive(show);
	}

	public override void HandleBackey() {
		Utils.PlaySound(GameConst.GameSound.sfx_button_back);
		// Back pauses as the pause button does.
		Time.timeScale = 0;
		IngameMenuManager.Instance.ShowIngameMenu();
	}

	public void ShowAcceleraterPedal(bool show) {
		objAccPedal.SetActive(show);
	}

	public void EnableSteerControl (bool enable) {
		btnTurnLeft.gameObject.SetActive(enable);
		btnTurnRight.gameObject.SetActive(enable);
	}

	/// <summary>
	/// The steps "1", "2", "3" and "GO" each beep, set the text and retrigger the animation, one
	/// second apart; the race info appears only at GO. WaitForSeconds uses scaled time, so the
	/// count stalls while Time.timeScale is 0.
	/// </summary>
	IEnumerator RaceCountDown() {
		GameHelper.Instance.soundManager.PlaySound(GameConst.GameSound.beep.ToString(), enmSoundType.SOUND, false);
		countDownController.CountDown("1");
		countDownController.PlayCountDownAnim();
		yield return new WaitForSeconds(1);
		GameHelper.Instance.soundManager.PlaySound(GameConst.GameSound.beep.ToString(), enmSoundType.SOUND, false);
		countDownController.CountDown("2");
		countDownController.PlayCountDownAnim();
		yield return new WaitForSeconds(1);
		GameHelper.Instance.soundManager.PlaySound(GameConst.GameSound.beep.ToString(), enmSoundType.SOUND, false);
		countDownController.CountDown("3");
		countDownController.PlayCountDownAnim();
		yield return new WaitForSeconds(1);
		GameHelper.Instance.soundManager.PlaySound(GameConst.GameSound.beep.ToString(), enmSoundType.SOUND, false);
		countDownController.CountDown("GO");
		countDownController.PlayCountDownAnim();
		ShowRaceInfo(true);
	}

	public void CountDown() {
		StartCoroutine(RaceCountDown());
	}

	public void UpdateNitroBtn(int nitroTime, bool running) {
		// A positive nitroTime shows the remaining time and disables the button; at zero or below,
		// the button goes back to showing the balance.
		if (nitroTime > 0) {
			txtNitroTime.text = nitroTime + string.Empty;
			txtNitroAmount.text = string.Empty;
			btnNitro.interactable = false;
		}
		else {
			RefreshNitroButton();
		}
	}

	public void UpdateRacingResult (string pos1, string pos2, string pos3, string you, bool showYou = false) {
		if (showYou) {
			txtYou.gameObject.SetActive(true);
		}
		else {
			txtYou.gameObject.SetActive(false);
		}
		txtPos1.text = pos1;
		txtPos2.text = pos2;
		txtPos3.text = pos3;
		txtYou.text = you;
	}
}
