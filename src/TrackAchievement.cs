/*
 * Shows the player's cup, position and best time for one championship track, or a darkened cup
 * with hidden texts when the track has no results.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrackAchievement : MonoBehaviour
{
    public Image cupImage;
    public Text bestTime;
    public Text position;
    public Sprite[] cupSprites;    

    public void UpdateArchievement(int trackIndex)
    {
        var championShipData = LevelLoadManager.Instance.championShip.championShipData;
        // trackIndex must be a valid index into Tracks; nothing here checks it.
        TrackInfo track = championShipData.Tracks[trackIndex];
        if (track != null && track.raceResults != null && track.raceResults.Length > 0)
        {            
            cupImage.color = Color.white;            
            bestTime.gameObject.SetActive(true);
            position.gameObject.SetActive(true);

            RaceResult rResult = track.GetPlayerRaceResult();
            // cupSprites needs at least four entries. A position below the array length uses
            // sprite position - 1, and any other position falls back to index 3. With four
            // sprites, position 2 uses index 1, and position 4 or 5 uses index 3.
            if (rResult != null && rResult.RacePosition < cupSprites.Length)
            {
                cupImage.sprite = cupSprites[rResult.RacePosition - 1];
            }
            else
            {
                cupImage.sprite = cupSprites[3];
            }
            
            // Without a player result both texts stay visible and keep whatever values they held
            // before.
            if (rResult != null)
            {
                position.text = rResult.RacePosition.ToString();
                bestTime.text = "Best Time: " + Utils.ConvertTimeFormat(rResult.RaceTime) + "s";
            }
        }
        else
        {
            cupImage.color = Color.black;            
            bestTime.gameObject.SetActive(false);
            position.gameObject.SetActive(false);
        }
    }
}
