/*
 * Per-scene singleton holding the race selection menus, so items such as RaceItemController can
 * reach them through Instance.
 */
using UnityEngine;

public class RaceSelectionManager : MonoBehaviour
{
    public MenuSingleRaceSelection singleRaceMenu;
    public MenuSingleRaceTrackDetail singleRaceDetailMenu;
    public MenuChampionship championShipMenu;
    public MenuChampionShipDetail championShipDetailMenu;
    public MenuChampionshipTrackDetail championShipTrackDetailMenu;
    

    private static RaceSelectionManager _instance = null;
    public static RaceSelectionManager Instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// The first instance to wake keeps Instance, and a later duplicate destroys its whole game
    /// object. Instance stays null until some Awake has run.
    /// </summary>
    void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }

        _instance = this;
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
