/*
 * Shows one opponent's name and driver sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomOpponentController: Photon.MonoBehaviour {

    public Text opponentName;
    public Image driver;

    public void SetValue(string driverName, Sprite sprite)
    {
        this.opponentName.text = driverName;
        this.driver.sprite = sprite;
    }
}
