/*
 * Describes a championship as a series of tracks and turns the per-track race results into an
 * overall standing. CalculateRaceResult sums each racer's time and gold across all tracks, ranks
 * the racers by total time and caches the local player's entry, which it finds through
 * GetPlayerRaceResult. Append merges catalogue data from another instance, matching tracks by
 * name.
 */
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


[XmlRootAttribute("championship")]
public class Championship{
	public Championship()
	{
		ChampionshipName = "Madagascar";
		ChampionshipIcon = string.Empty;
		currentTrack = 0;
		Tracks = null;
		ChampionshipID = 0;
	}

	[XmlElementAttribute("ChampionshipName")]
	public string ChampionshipName{get;set;}

	[XmlElementAttribute("ChampionshipIcon")]
	public string ChampionshipIcon{get;set;}

	[XmlElementAttribute("ChampionshipID")]
	public int ChampionshipID;

	[XmlElementAttribute("currentTrack")]
	public int currentTrack{get;set;}

	[XmlElementAttribute("Tracks")]
	public TrackInfo[] Tracks{get;set;}

	[XmlElementAttribute("IsFinished")]
	public bool IsFinished {get;set;}

	[XmlElementAttribute("FinalResults")]
	public RaceResult[] finalResults{get;set;}

	[XmlElementAttribute("PlayerFinalResult")]
	public RaceResult playerFinalResult{get;set;}

	public void CalculateRaceResult()
	{
		// Keyed by PlayerName, so results under the same name on different tracks add into one
		// total.
		Hashtable totals = new Hashtable ();
		// Every track needs a non-null raceResults array here, since foreach over null throws.
		foreach (TrackInfo track in Tracks) {
			foreach (RaceResult res in track.raceResults) {
				if(totals.ContainsKey(res.PlayerName))
				{
					RaceResult total = (RaceResult) totals[res.PlayerName];
					total.gold+= res.gold;
					total.RaceTime += res.RaceTime;
				}else
				{
					// A copy holds the running total, so the track's own result stays as it was.
					totals.Add(res.PlayerName, new RaceResult { PlayerName = res.PlayerName, PlayerBike = res.PlayerBike, RaceTime = res.RaceTime, gold = res.gold });
				}
			}
		}
		List<RaceResult> rr = totals.Values.Cast<RaceResult>().ToList ();
		// Lower total time ranks first: totals of 125 and 130 get positions 1 and 2.
		this.finalResults = rr.OrderBy (t => t.RaceTime).ToArray ();
		for (int i = 0; i < finalResults.Length; i++) {
			finalResults[i].RacePosition = i + 1;
		}
		this.IsFinished = true;
		playerFinalResult = GetPlayerRaceResult ();
		
	}

	public RaceResult GetPlayerRaceResult()
	{
		if (this.finalResults != null && this.finalResults.Length > 0) {
			foreach (RaceResult res in this.finalResults) {
				if(res.PlayerName == APIConsts.userName)
				{
					return res;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Copies id, name and icon, then updates tracks that share a TrackName and appends new ones.
	/// currentTrack, IsFinished and the results are left unchanged.
	/// </summary>
	public void Append(Championship rs)
	{
		ChampionshipID = rs.ChampionshipID;
		ChampionshipName = rs.ChampionshipName;
		ChampionshipIcon = rs.ChampionshipIcon;

		if (rs.Tracks != null) {
			foreach (TrackInfo item in rs.Tracks) {
				TrackInfo element = getTrack(item.TrackName);
				if(element != null)
				{
					element.Append(item);
				}else{
					List<TrackInfo> es = this.Tracks.ToList();
					es.Add(item);
					this.Tracks = es.ToArray();
				}
			}
		}
	}

	/// <summary>
	/// Returns the first track with an exactly equal name, or null.
	/// </summary>
	public TrackInfo getTrack(string trackName)
	{
		foreach (TrackInfo track in  Tracks) {
			if(track.TrackName == trackName)
			{
				return track;
			}
		}
		return null;
	}
}
