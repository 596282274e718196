/*
 * Button for one race entry that forwards its ItemIndex to the championship menu or the single
 * race menu, chosen by raceMode.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaceItemController : MonoBehaviour
{
    public int ItemIndex;
    public RaceMode raceMode;
    public Text ItemName;
    public Image lockIcon;
    
    public virtual void OnItemClicked()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button);
        // An entry whose label reads "coming soon", in any letter case, only plays the click
        // sound.
        if (ItemName.text.ToLower() != "coming soon")
        {
            if (raceMode == RaceMode.ChampionShip)
            {
                RaceSelectionManager.Instance.championShipMenu.OnRaceItemClicked(ItemIndex);
            }
            else
            {
                RaceSelectionManager.Instance.singleRaceMenu.OnRaceItemClicked(ItemIndex);
            }
        }
        
    }
}
