/*
 * Rate-us popup: Show fades it in and sets the daily-shown flag. Every button fades it out, with
 * rate also calling Utils.RateUs and setting IsRateUs, and never-show setting its own flag.
 * Escape, polled in Update, closes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuRateUs : BaseMenuController {

	public Text header;

	// Use this for initialization
	void Start () {
		base.Initialize();
		header.text = "REVIEW US ON GOOGLE PLAY";
	}

	public void Show()
	{
		DoFadeIn();
		APIConsts.IsDailyShowRateus = APIConsts.TRUE;
	}

	public void onRateUsClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		Utils.RateUs();
		DoFadeOut();

		APIConsts.IsRateUs = APIConsts.TRUE;
	}

	public void onRemindMeLateClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		DoFadeOut();
	}

	public void onNeverShowAgainClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		APIConsts.NeverShowRateUsAgain = APIConsts.TRUE;

		DoFadeOut();
	}

	public override void HandleBackey()
	{
		DoFadeOut();
	}

	public void Update()
	{
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			HandleBackey();
		}
	}
}
