/*
 * One racer's outcome on a track or across a championship: name, bike, time, finishing position
 * and gold earned, all defaulting to empty or zero.
 */
using UnityEngine;
using System.Xml.Serialization;

[XmlRootAttribute("RaceResult")]
public class RaceResult{
	public RaceResult()
	{
		PlayerName = string.Empty;
		PlayerBike = string.Empty;
		RaceTime = 0;
		RacePosition = 0;
		gold = 0;
	}

	[XmlElementAttribute("PlayerName")]
	public string PlayerName;

	[XmlElementAttribute("PlayerBike")]
	public string PlayerBike;

	[XmlElementAttribute("RaceTime")]
	public int RaceTime;

	[XmlElementAttribute("RacePosition")]
	public int RacePosition;

	[XmlElementAttribute("gold")]
	public int gold;


}
