/*
 * Describes one track's layout, its reward table and the per-racer results, with defaults for
 * every field.
 */
using UnityEngine;
using System.Xml.Serialization;
using System;

[XmlRootAttribute("TrackInfo")]
public class TrackInfo{
	public TrackInfo()
	{
		TrackName = "Vinh Ha Long";
		TrackToRace = "Scene ABC";
		Laps = 10;
		TrackIcon = string.Empty;
		this.Length = 3000;
		this.location = "Quang Ninh, Viet Nam ";
		Opponent = 3;
		rewards = "10000,5000,1000";
		this.raceResults = null;
	}

	[XmlElementAttribute("TrackName")]
	public string TrackName{get;set;}

	[XmlElementAttribute("TrackToRace")]
	public string TrackToRace;
	
	[XmlElementAttribute("laps")]
	public int Laps{get;set;}
	
	[XmlElementAttribute("TrackIcon")]
	public string TrackIcon;
	
	[XmlElementAttribute("opponent")]
	public int Opponent{get;set;}	
	
	[XmlElementAttribute("length")]
	public float Length{get;set;}

	[XmlElementAttribute("location")]
	public string location {get;set;}	

	[XmlElementAttribute("RaceResults")]
	public RaceResult[] raceResults;

	[XmlElementAttribute("reward")]
	public string rewards;

	/// <summary>
	/// Reads one entry of the comma-separated reward list. With '10000,5000,1000', index 1 gives
	/// 5000 and index 3 gives 0, as does an unparsable entry.
	/// </summary>
	public int getRewards(int index)
	{
		string [] sps = rewards.Split (',');
		if(index >= sps.Length)
		{
			return 0;
		}
		string value = sps [index];
		int v = 0;
		int.TryParse(value,out v);
		return v;
	}

	public void BuildRaceResult()
	{
		// One slot per opponent plus one for the player, so an Opponent value of 3 gives four
		// blank results.
		raceResults = new RaceResult[Opponent + 1];
		for (int i = 0; i <= Opponent; i++) {
			RaceResult rs = new RaceResult(); 
			raceResults[i] = rs;
		}
	}

	/// <summary>
	/// Returns the first result named APIConsts.userName, or null. Every entry must be non-null.
	/// </summary>
	public RaceResult GetPlayerRaceResult()
	{
		RaceResult result = null;
		if (raceResults != null && raceResults.Length > 0) {
			foreach (RaceResult item in raceResults) {
				if(item.PlayerName == APIConsts.userName)
				{
					result = item;
					break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Copies every configuration field from rs but keeps this track's raceResults. A null rs
	/// changes nothing.
	/// </summary>
	public void Append(TrackInfo rs)
	{
		if(rs!= null)
		{
			TrackName = rs.TrackName;
			TrackToRace = rs.TrackToRace;
			TrackIcon = rs.TrackIcon;
			Laps = rs.Laps;
			Opponent = rs.Opponent;
			Length = rs.Length;
			location = rs.location;
			rewards = rs.rewards;
		}
	}

}
