/// <summary>
/// A track tile of the championship detail: it opens that track's detail.
/// </summary>
public class ChampionshipTrackItemController : RaceItemController
{
    public override void OnItemClicked()
    {
        RaceSelectionManager.Instance.championShipDetailMenu.OnRaceItemClicked(ItemIndex);
    }
}
