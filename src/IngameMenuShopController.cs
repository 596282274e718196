using UnityEngine;

/// <summary>
/// In-race shop; back returns to the in-race menu.
/// </summary>
public class IngameMenuShopController : MenuShop {

	// Use this for initialization
	void Start () {
		Initialize();
	}

	public override void HandleBackey() {
		Utils.PlaySound(GameConst.GameSound.sfx_button_back);
		IngameMenuManager.Instance.ShowIngameMenu();
	}
}
