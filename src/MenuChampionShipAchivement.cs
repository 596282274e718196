/*
 * Fills one championship summary panel from the championship currently held by LevelLoadManager's
 * championShip, and empties it again. Refresh shows the cup, finishing position, gold and bike
 * only when the championship is finished and has a player final result; otherwise it shows a
 * blacked-out first cup and hides those fields and the continue button. Name, icon, opponents and
 * summed track length are written in both cases.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// championship achivement view
/// </summary>
public class MenuChampionShipAchivement : MonoBehaviour {

    /// <summary>
    /// championship name
    /// </summary>
    public Text championshipName;

    /// <summary>
    /// cup image
    /// </summary>
    public Image cup;

    /// <summary>
    /// position
    /// </summary>
    public Text position;

    /// <summary>
    /// gold earned
    /// </summary>
    public Text gold;

    /// <summary>
    /// min played
    /// </summary>
    public Text motoPlayed;

    /// <summary>
    /// opponent
    /// </summary>
    public Text opponent;

    /// <summary>
    /// championshop length
    /// </summary>
    public Text lenght;

    /// <summary>
    /// charapion shop icon
    /// </summary>
    public Image championIcon;

    public Button continueButton;

    /// <summary>
    /// cuo sprites
    /// </summary>
    public Sprite[] cupSprites;

    public void Refresh()
    {
        Championship _championship = LevelLoadManager.Instance.championShip.championShipData;
        if (_championship.IsFinished && _championship.playerFinalResult != null)
        {
            cup.color = Color.white;
            gold.gameObject.SetActive(true);
            position.gameObject.SetActive(true);
            motoPlayed.gameObject.SetActive(true);

            // Positions 1 to 3 map to cupSprites[0..2]; any worse position uses cupSprites[3], so
            // the array needs at least four sprites. E.g. position 2 gives index 1, position 7
            // gives index 3.
            if (_championship.playerFinalResult.RacePosition <= 3)
            {
                cup.sprite = cupSprites[_championship.playerFinalResult.RacePosition - 1];
            }
            else
            {
                cup.sprite = cupSprites[3];
            }

            position.text = _championship.playerFinalResult.RacePosition.ToString();
            gold.text = _championship.playerFinalResult.gold.ToString();
            motoPlayed.text = _championship.playerFinalResult.PlayerBike;
            continueButton.gameObject.SetActive(true);
        }
        else
        {
            cup.sprite = cupSprites[0];
            // A black tint over the first cup marks a championship not yet finished.
            cup.color = Color.black;
            gold.gameObject.SetActive(false);
            position.gameObject.SetActive(false);
            motoPlayed.gameObject.SetActive(false);
            continueButton.gameObject.SetActive(false);
            
        }

        Sprite icon = Resources.Load<Sprite>("sprite/maps/" + _championship.ChampionshipIcon);
        championIcon.sprite = icon;

        championshipName.text = _championship.ChampionshipName;
        // Opponent count is read from the first track only.
        opponent.text = "Opponents: " + _championship.Tracks[0].Opponent;
        // Total length is the sum over all tracks, e.g. tracks of 1200 and 800 give "Length: 2000
        // m".
        float length = 0;
        for (int i = 0 ; i < _championship.Tracks.Length; i++)
        {
            length += _championship.Tracks[i].Length;
        }
        lenght.text = "Length: " + length + " m";
    }

    public void Clear()
    {
        championshipName.text = string.Empty;
        cup.sprite = null;
        position.text = string.Empty;
        gold.text = string.Empty;
        motoPlayed.text = string.Empty;
        opponent.text = string.Empty;
        lenght.text = string.Empty;
        championIcon.sprite = null;
        continueButton.gameObject.SetActive(false);
    }
}
