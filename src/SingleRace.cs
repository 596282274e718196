/*
 * A standalone race that pairs a chosen bike with one track, whose results hold the local player's
 * entry.
 */
using System.Xml.Serialization;

[XmlRootAttribute("SingleRace")]
public class SingleRace{

	public SingleRace()
	{
		trackInfo = new TrackInfo();
		BikeSelected = "CBR";
		BikeSelectedIndex = 0;
		SingleRaceID = 0;
	}

	[XmlElementAttribute("BikeSelected")]
	public string BikeSelected{get;set;}

	[XmlElementAttribute("BikeSelectedIndex")]
	public int BikeSelectedIndex{get;set;}

	[XmlElementAttribute("SingleRaceID")]
	public int SingleRaceID;

	[XmlElementAttribute("TrackRaceTime")]
	public int TrackRaceTime{get;set;}

	[XmlElementAttribute("IsFinished")]
	public bool IsFinished{get;set;}

	[XmlElementAttribute("trackInfo")]
	public TrackInfo trackInfo;


	/// <summary>
	/// Scans the track's results for the first one named APIConsts.userName, skipping null slots.
	/// Returns null when none matches.
	/// </summary>
	public RaceResult GetPlayerRaceResult()
	{
		RaceResult result = null;
		if (trackInfo != null && trackInfo.raceResults != null)
		{
			for(int i = 0; i < trackInfo.raceResults.Length; i++)
			{
				if(trackInfo.raceResults[i] != null && trackInfo.raceResults[i].PlayerName == APIConsts.userName)
				{
					result = trackInfo.raceResults[i];
					break;
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Takes rs's id and track configuration. The selected bike, finish flag, race time and stored
	/// results stay as they were.
	/// </summary>
	public void Append(SingleRace sr)
	{
		SingleRaceID = sr.SingleRaceID;
		trackInfo.Append (sr.trackInfo);
	}
}
