using UnityEngine;

/// <summary>
/// Runs a series of tracks in order and pays the player's gold after the last one.
/// </summary>
public class ChampionShipManager : MonoBehaviour
{
	/// <summary>
	/// Championships
	/// </summary>
	[HideInInspector]
	public Championship championShipData;

	/// <summary>
	/// track order in champion chip
	/// </summary>
	[HideInInspector]
	public int currentTrack;
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
	}
	/// <summary>
	/// start race
	/// </summary>
	public void StartRace()
	{
		if (championShipData != null)
		{			
			// Result table is built before the race scene loads.
			championShipData.Tracks[currentTrack].BuildRaceResult();
			LevelLoadManager.Instance.AIDriverNo = championShipData.Tracks[currentTrack].Opponent;
			LevelLoadManager.Instance.Laps = championShipData.Tracks[currentTrack].Laps;
			Resources.UnloadUnusedAssets();
			GameHelper.Instance.menuManager.LoadRaceLevel(GameConst.SCENE.ActionPhase.ToString());
		}
		else
		{
			Debug.LogError("ChampionShipManager Start Race with Null data");
		}
	}

	/// <summary>
	/// return race result for builder
	/// </summary>
	/// <returns></returns>
	public RaceResult[] GetRaceResult()
	{
		// Needs championShipData set and currentTrack within Tracks.
		return championShipData.Tracks[currentTrack].raceResults;
	}
	/// <summary>
	/// rewards for play
	/// </summary>
	/// <param name="pos"></param>
	/// <returns></returns>
	public int getReward(int pos)
	{
		return championShipData.Tracks[currentTrack].getRewards(pos);
	}
	/// <summary>
	/// get current track data
	/// </summary>
	/// <returns></returns>
	public TrackInfo getCurrentTrack()
	{
		// Reads the index stored in the data object, which Reset and EndTrack keep equal to
		// currentTrack.
		return championShipData.Tracks[championShipData.currentTrack];
	}
	
	/// <summary>
	/// reset race result
	/// </summary>
	private void ClearRaceResult()
	{
		foreach(TrackInfo track in championShipData.Tracks)
		{
			track.raceResults = null;
		}
	}
	/// <summary>
	/// reset data
	/// </summary>
	public void Reset()
	{
		currentTrack = 0;
		championShipData.currentTrack = currentTrack;
		championShipData.IsFinished = false;
		championShipData.finalResults = null;
		championShipData.playerFinalResult = null;
		ClearRaceResult();
	}
	/// <summary>
	/// end race track
	/// </summary>
	public void EndTrack()
	{
		currentTrack++;
		championShipData.currentTrack = currentTrack;
		// After the last track, results and gold are calculated once; currentTrack then equals
		// Tracks.Length.
		if (currentTrack >= championShipData.Tracks.Length)
		{
			championShipData.CalculateRaceResult();
			SoomlaManager.Instance.GiveItem(championShipData.playerFinalResult.gold);

			IngameMenuManager.Instance.raceResultMenu.UpdateScore();
			IngameMenuManager.Instance.ShowRaceResultMenu();
		}
		Debug.Log("current Track:"+currentTrack);
	}
}
