/*
 * In-game shop; its back key returns to the in-game pause menu.
 */
using UnityEngine;

public class IngameMenuShopController : MenuShop {

	public override void HandleBackey() {
		Utils.PlaySound(GameConst.GameSound.sfx_button_back);
		IngameMenuManager.Instance.ShowIngameMenu();
	}
}
