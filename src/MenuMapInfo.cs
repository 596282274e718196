using UnityEngine;

/// <summary>
/// Map info screen; close returns to the previous menu.
/// </summary>
public class MenuMapInfo : BaseMenuController
{
	
	// Use this for initialization
	void Start ()
	{
		base.Initialize();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void OnCloseBtnClicked()
	{
		Utils.PlaySound(GameConst.GameSound.sfx_button);
		GameHelper.Instance.menuManager.Back(GameConst.GameMenu.NONE);
	}
}
