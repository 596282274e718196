/*
 * Holds the game's id, name and per-platform version numbers, and parses the combined start-up
 * reply. The string parse reads the first gameinfo entry into this record. It then hands the
 * adsinfo and userinfo sections to the ads and user info records held by GameHelper's AltaRix
 * object, so one reply fills three records. buildForGetInitData produces the body that GetInitData
 * posts.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ALTARIX{
public class TKGameConfig : BaseDataStruct{
	
	public TKGameConfig(int id, string gameName, int windowVersion, int ios_Version, int android_Version, int wp8_Version){
		
		this.id = id;
		
		this.gameName = gameName;
		
		this.windowVersion = windowVersion;
		
		this.ios_Version = ios_Version;
		
		this.android_Version = android_Version;
		
		this.wp8_Version = wp8_Version;
		
	}
	
	public TKGameConfig(string data){
		parse(data);
	}
	
	public TKGameConfig(){
		
	}
	
	private int id;
	
	private string gameName;
	
	private int windowVersion;
	
	private int ios_Version;
	
	private int android_Version;
	
	private int wp8_Version;
	
	public string GameName{
		get{
			return gameName;
		}
		
		set{
			gameName = value;
		}
	}
	
	public int Wp8_Version{
		get{
			return wp8_Version;
		}
		
		set{
			wp8_Version = value;
		}
	}
	
	public int Android_Version{
		get{
			return android_Version;
		}
		set{
			android_Version = value;
		}
	}
	
	public int Ios_Version{
		get{
			return ios_Version;
		}
		
		set{
			ios_Version = value;
		}
	}
	
	public int WindowVersion{
		get{
			return windowVersion;
		}
		
		set{
			windowVersion = value;
		}
	}
	
	public int ID{
		get{
			return id;
		}
		set{
			id = value;
		}
	}
	
	/// <summary>
	/// Read-only and backed by android_Version, so it reports the Android version whatever the
	/// platform.
	/// </summary>
	public int GameVersion{
		get{
			return android_Version;
		}
	}
	
	public override JSONObject build(){
		JSONObject obj = new JSONObject(JSONObject.Type.OBJECT);
		
		obj.AddField("game_name", gameName);
		
		obj.AddField("window_version", windowVersion);
		
		obj.AddField("ios_version", ios_Version);
		
		obj.AddField("android_version", android_Version);
		
		obj.AddField("wp8_version", wp8_Version);
		
		return obj;
	}
	
	/// <summary>
	/// Ignores the record's own fields; platform_id is written as a string, such as "1" from
	/// GameConfigController.
	/// </summary>
	public JSONObject buildForGetInitData(string gameName, string platform_id, string device_id){
		JSONObject obj = new JSONObject(JSONObject.Type.OBJECT);
		
		obj.AddField("game_name", gameName);
		obj.AddField("platform_id", platform_id);
		obj.AddField("device_id", device_id);
		
		return obj;
	}
	/// <summary>
	/// Reads a flat object with the same keys as build plus id; a failing key stops the rest and is
	/// only logged.
	/// </summary>
	public override void parse (JSONObject obj){
		try {
			if(obj != null){
				int.TryParse(obj["id"].ToString(), out id);
				gameName = obj["game_name"].ToString();
				int.TryParse(obj["window_version"].ToString(), out windowVersion);
				int.TryParse(obj["ios_version"].ToString(), out ios_Version);
				int.TryParse(obj["android_version"].ToString(), out android_Version);
				int.TryParse(obj["wp8_version"].ToString(), out wp8_Version);
			}
		} catch (System.Exception exc) {
			Debug.Log(exc.Message);
		}
	}
	
	/// <summary>
	/// Expects an object with gameinfo, adsinfo and userinfo members, such as
	/// {"gameinfo":[{...}],"adsinfo":[...],"userinfo":[...]}.
	/// </summary>
	public override void parse(string obj) {
		Debug.Log(obj);
		JSONObject json = new JSONObject(obj, -2, false, false);
		
		JSONObject jsonGameInfo = json["gameinfo"];
		Debug.Log("gameinfo: " + jsonGameInfo);
		// A missing section is skipped, and the others are still parsed.
		if(jsonGameInfo != null && jsonGameInfo.IsArray && jsonGameInfo.Count > 0){
			// Only the first gameinfo entry is read; any others are ignored.
			root = 	(Dictionary<string, object>)MiniJSON.Json.Deserialize(jsonGameInfo[0].ToString());
			int.TryParse(root["id"].ToString(), out id);
			gameName = root["game_name"].ToString();
			int.TryParse(root["window_version"].ToString(), out windowVersion);
			int.TryParse(root["ios_version"].ToString(), out ios_Version);
			int.TryParse(root["android_version"].ToString(), out android_Version);
			int.TryParse(root["wp8_version"].ToString(), out wp8_Version);
		}else{
			Debug.Log("this is not json array ");
		}
		
		JSONObject jsonAdsInfo = json["adsinfo"];
		Debug.Log("adsinfo: " + jsonAdsInfo);
		// TKAds.parse needs an array here and keeps the values of its last element.
		if(jsonAdsInfo != null) GameHelper.Instance.AltaRix.adServer.Data.parse(jsonAdsInfo.ToString());
		
		JSONObject jsonUserInfo = json["userinfo"];
		Debug.Log("userinfo: " + jsonUserInfo);
		// TKUserInfo.parse also updates APIConsts.userid and userName when the entry is for this
		// device.
		if(jsonUserInfo != null) GameHelper.Instance.AltaRix.userInfo.Data.parse(jsonUserInfo.ToString());
		
	}
	
	/// <summary>
	/// Clear uses -1 for the numbers, while the parameterless constructor leaves them 0.
	/// </summary>
	public override void Clear (){
		id = -1;
		gameName = string.Empty;
		windowVersion = -1;
		ios_Version = -1;
		android_Version = -1;
		wp8_Version = -1;
	}
}
}
