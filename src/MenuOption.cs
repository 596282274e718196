/*
 * Settings screen that mirrors global flags into toggles and writes changes back. InitOption, run
 * from Start, sets each toggle from its GameConst or APIConsts value, where 1 means on, and shows
 * the name of the current Unity quality level. The Enable methods store 1 or 0 in those same
 * globals, update the sound manager where relevant and play a click. The graphics buttons step the
 * quality level and refresh its name.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuOption : BaseMenuController {
	/// <summary>
	/// The four write-only properties forward the assigned bool to the matching Enable method; they
	/// have no getters and never touch the private bool fields below.
	/// </summary>
	public bool AutoAccelerator
	{
		set
		{
			if(value) 
			{
				EnableAutoAccelerater(true);
			}
			else
			{
				EnableAutoAccelerater(false);
			}
		}
	}
	
	
	public bool UseSteerControl
	{
		set
		{
			if(value) 
			{
				EnableSteerControl(true);
			}
			else
			{
				EnableSteerControl(false);
			}
		}
	}
	
	public bool SoundEnable
	{
		set
		{
			if(value) 
			{
				EnableSound(true);
			}
			else
			{
				EnableSound(false);
			}
		}
	}
	
	public bool MusicEnable
	{
		set
		{
			if(value) 
			{
				EnableMusic(true);
			}
			else
			{
				EnableMusic(false);
			}
		}
	}
	
	
	
	public Toggle autoAcceleraterBtn;
	/// <summary>
	/// Mirrors GameConst.useSteerControl, as InitOption sets it.
	/// </summary>
	public Toggle useAccelerationBtn;
	public Toggle soundBtn;
	public Toggle musicBtn;
	public Text graphicOption;
	
	private bool autoAccelerator;
	private bool useAcceleration;
	private bool soundEnable;
	private bool musicEnable;
	
	// Use this for initialization
	void Start () {
		base.Initialize();
		InitOption();
	}

	public void InitOption()
	{
		if(GameConst.autoAccelerater ==1)
		{
			autoAcceleraterBtn.isOn = true;
				
		}
		else
		{
			autoAcceleraterBtn.isOn = false;
				
		}	
		
		if(GameConst.useSteerControl == 1)
		{
			useAccelerationBtn.isOn = true;
		}
		else
		{
			useAccelerationBtn.isOn = false;
		}
		
		
		// Only the sound setting is also applied here, through EnableSound, so AudioListener
		// matches the stored value on entry; the other toggles just get isOn.
		if(APIConsts.soundEnabled == 1)
		{
			soundBtn.isOn = true;
			EnableSound(true);
		}
		else
		{
			soundBtn.isOn = false;
			EnableSound(false);
		}
		
		if(APIConsts.musicEnabled == 1)
		{
			musicBtn.isOn = true;
		}
		else
		{
			musicBtn.isOn = false;
		}

		// QualitySettings.names is indexed by the current level, so the label shows that level's
		// configured name.
		graphicOption.text = QualitySettings.names[QualitySettings.GetQualityLevel()];
	}
	
	public void EnableMusic(bool enable)
	{
		if(enable)
		{
			GameHelper.Instance.soundManager.EnableSound(enmSoundType.MUSIC,true);
			APIConsts.musicEnabled = 1;
		}
		else
		{
			GameHelper.Instance.soundManager.EnableSound(enmSoundType.MUSIC,false);
			APIConsts.musicEnabled = 0;
		}
		
		Utils.PlaySound(GameConst.GameSound.sfx_button);
	}
	
	/// <summary>
	/// Turning sound off also pauses AudioListener and sets its volume to 0, which silences all
	/// audio, music included. Turning it on restores pause false and volume 1.
	/// </summary>
	public void EnableSound(bool enable)
	{
		if(enable)
		{
			GameHelper.Instance.soundManager.EnableSound(enmSoundType.SOUND,true);
			APIConsts.soundEnabled = 1;
			AudioListener.pause = false;
			AudioListener.volume = 1.0f;
		}
		else
		{
			GameHelper.Instance.soundManager.EnableSound(enmSoundType.SOUND,false);
			APIConsts.soundEnabled = 0;
			AudioListener.pause = true;
			AudioListener.volume = 0.0f;
		}
		
		Utils.PlaySound(GameConst.GameSound.sfx_button);
	}
	
	/// <summary>
	/// Unlike EnableMusic and EnableSound, the click plays before the flag changes, and only
	/// GameConst.autoAccelerater is written.
	/// </summary>
	public virtual void EnableAutoAccelerater(bool enable)
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		if(enable)
		{
			GameConst.autoAccelerater = 1;
		}
		else
		{
			GameConst.autoAccelerater = 0;
		}
	}
	
	public virtual void EnableSteerControl(bool enable)
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		if(enable)
		{
			GameConst.useSteerControl = 1;
		}
		else
		{
			GameConst.useSteerControl = 0;
		}
	}
	

	
	public override void HandleBackey()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		MainMenuManager.Instance.ShowMenuBikeSelection();
	}

	public void OnDecreaseGraphicQuality()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		// Passing true applies expensive changes right away; at the lowest or highest level the
		// level stays where it is.
		QualitySettings.DecreaseLevel(true);
		graphicOption.text = QualitySettings.names[QualitySettings.GetQualityLevel()];

	}

	public void OnIncreaseGraphicQuality()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		QualitySettings.IncreaseLevel(true);
		graphicOption.text = QualitySettings.names[QualitySettings.GetQualityLevel()];
	}

}
