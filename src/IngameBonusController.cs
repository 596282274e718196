using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// In-race bonus panel; its setup comes from the base bonus menu.
/// </summary>
public class IngameBonusController : MenuBonus {
	public Text headerText;
	// Use this for initialization
	void Start () {
		Initialize();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnOKButtonClicked() {

	}
}
