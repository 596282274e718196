/*
 * Holds the whole saved player state: single races, championships and bikes. It can be written as
 * XML to a file or to PlayerPrefs. Append merges another PlayerInfo into this one, matching races
 * and championships by id and bikes by model. Matched entries are updated in place through their
 * own Append, and unmatched ones are added by rebuilding the array.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.IO;
using System;
using System.Linq;
using System.Collections.Generic;

[XmlRootAttribute("PlayerInfo")]
public class PlayerInfo {
	public PlayerInfo(){}	
	
	#region public
	[XmlElementAttribute("singleraces")]
	public SingleRace[] SingleRaceData{get;set;}

	[XmlElementAttribute("championships")]
	public Championship[] ChampionShipData{get;set;}

	[XmlElementAttribute("BikeInfo")]
	public BikeInfo[] bikeInfos;

	/// <summary>
	/// Returns the first bike whose Model equals the argument, or null. bikeInfos must not be null.
	/// </summary>
	public BikeInfo GetBikeInfo (MotoModel Model) {
		foreach (BikeInfo info in bikeInfos) {
			if (info.Model == Model) {
				return info;
			}
		}
		return null;
	}

	public void Save(string path)
	{
		XmlSerializer ser = new XmlSerializer (typeof(PlayerInfo));
		// FileMode.Create replaces any existing file at path.
		using (FileStream fs = new FileStream (path,FileMode.Create)) {
			ser.Serialize(fs,this);
		}
	}

	//save to player prefs
	public void SavePlayerPrefs()
	{
		string strSave = String.Empty;
		try
		{
			using (StringWriter textWriter = new StringWriter())
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(PlayerInfo));
				xmlSerializer.Serialize(textWriter, this);
				strSave = textWriter.ToString();
			}
			// The whole XML document is stored as one string under
			// LevelLoadManager.PLAYER_DATA_KEY. Serialization or save errors are only logged.
			PlayerPrefs.SetString(LevelLoadManager.PLAYER_DATA_KEY,strSave);
			PlayerPrefs.Save();
		}
		catch(Exception ex)
		{
			Debug.Log(ex.Message);
		}
	}
	#endregion

	#region get
	public SingleRace getSingleRace(int id)
	{
		foreach (SingleRace race in SingleRaceData) {
			if(race.SingleRaceID == id)
			{
				return race;
			}
		}
		return null;
	}

	public Championship getChampionShip(int id)
	{
		foreach (Championship champ in ChampionShipData) {
			if(champ.ChampionshipID == id)
			{
				return champ;
			}
		}
		return null;
	}
	#endregion
	#region add
	public void AddSingleRace(SingleRace item)
	{
		// The array is rebuilt through a list, so each add copies all existing entries into a new
		// array.
		List<SingleRace> sr = SingleRaceData.ToList ();
		sr.Add (item);
		SingleRaceData = sr.ToArray ();
	}

	public void AddChampionShip(Championship item)
	{
		List<Championship> sr = ChampionShipData.ToList ();
		sr.Add (item);
		ChampionShipData = sr.ToArray ();
	}

	public void AddMoto(BikeInfo item)
	{
		List<BikeInfo> sr = bikeInfos.ToList ();
		sr.Add (item);
		bikeInfos = sr.ToArray ();
	}
	
	#endregion
	#region Apend
	public void AppendSingleRace(SingleRace[] rs)
	{
		foreach (SingleRace item in rs) {
			SingleRace element = getSingleRace(item.SingleRaceID);
			if(element != null)
			{
				element.Append(item);
			}else{
				AddSingleRace(item);
			}
		} 
	}

	public void AppendChamionShip(Championship[] rs)
	{
		foreach (Championship item in rs) {
			Championship element = getChampionShip(item.ChampionshipID);
			if(element != null)
			{
				element.Append(item);
			}else{
				AddChampionShip(item);
			}
		} 
	}
	
	public void AppendBike(BikeInfo[] rs)
	{
		foreach (BikeInfo item in rs) {
			BikeInfo element = GetBikeInfo(item.Model);
			if(element != null)
			{
				element.Append(item);
			}
			else
			{
				AddMoto(item);
			}
		} 
	}
	
	/// <summary>
	/// Merges races first, then championships, then bikes. Each of the three arrays in rs must be
	/// non-null.
	/// </summary>
	public void Append(PlayerInfo rs)
	{
		//append
		AppendSingleRace(rs.SingleRaceData);
		AppendChamionShip (rs.ChampionShipData);
		AppendBike (rs.bikeInfos);
	}

	#endregion



}
