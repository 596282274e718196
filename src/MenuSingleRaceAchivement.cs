/*
 * Shows the cup, finishing position and best time for the race stored in LevelLoadManager as the
 * current single race. When no finished result exists, it shows a blacked-out cup instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuSingleRaceAchivement : MonoBehaviour
{
    public Image cupImage;
    public Text bestTime;
    public Text position;
    public Sprite[] cupSprites;

    public void UpdateAchivement()
    {
        SingleRace race = LevelLoadManager.Instance.singleRace.currentSingleRaceData;
        RaceResult result = race.GetPlayerRaceResult();
        // An unfinished race or a missing player result hides both texts and tints the cup black.
        if (race.IsFinished && result != null)
        {
            bestTime.gameObject.SetActive(true);
            position.gameObject.SetActive(true);
            cupImage.color = Color.white;
            // Positions 1 to 3 map to cupSprites[0..2]; for example, position 2 uses index 1. Any
            // other position uses cupSprites[3].
            if (result != null && result.RacePosition <= 3)
            {
                cupImage.sprite = cupSprites[result.RacePosition - 1];
                position.text = result.RacePosition.ToString();
                bestTime.text = "Best Time: " + Utils.ConvertTimeFormat(result.RaceTime) + "s";
            }
            else
            {
                cupImage.sprite = cupSprites[3];
            }
            // Position and time are written for every finished result, including places below
            // third.
            position.text = result.RacePosition.ToString();
            bestTime.text = "Best Time: " + Utils.ConvertTimeFormat(result.RaceTime) + "s";
        }
        else
        {
            bestTime.gameObject.SetActive(false);
            position.gameObject.SetActive(false);
            cupImage.color = Color.black;
        }
    }
}
