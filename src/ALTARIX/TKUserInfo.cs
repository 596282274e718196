/*
 * Models a player record with its scores and parses it from server replies. The string parse reads
 * the user fields from either an object or the first element of an array. A separate try block
 * then reads a score array under a key derived from the product name, while the JSONObject parse
 * reads a fixed ownHighscore key. build writes the fields that CreateUser posts, and a parsed
 * entry matching this device's id updates the global user id and name.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ALTARIX{
public class TKUserInfo : BaseDataStruct{
	private int id;
	private string deviceID;
	private string username;
	private string register_date;
	private TKHighScore[] highscores;
	
	/// <summary>
	/// deviceID stays null and id 0 until they are set or parsed.
	/// </summary>
	public TKUserInfo ()
	{
		username = string.Empty;
		register_date = string.Empty;
		highscores = null;
	}
	
	public TKUserInfo(string deviceID, string username, string createDate){
		this.deviceID = deviceID;
		this.username = username;
		register_date = createDate;
	}
	
	public TKUserInfo(string deviceID, string username){
		this.deviceID = deviceID;
		this.username = username;
		register_date = string.Empty;
	}
	
	public TKUserInfo(string obj){
		parse(obj);
	}
	
	public int ID{
		get{return id;}
		set{id = value;}
	}
	public string DeviceID{
		get{ return deviceID;}
		set{deviceID = value;}
	}
	
	public string UserName{
		get{return username;}
		set{username = value;}
	}
	
	public string Register_date{
		get{return register_date;}
		set{register_date = value;}
	}
	
	public TKHighScore[] highScores{
		get{return highscores;}
		set{highscores = value;}
	}
	
	public override void parse(string obj){
		try {
			JSONObject root = new JSONObject(obj, -2, false, false);
			
			// An empty array or object falls through both branches and leaves the user fields
			// unchanged.
			if(root.IsArray && root.Count > 0){
				this.root = 	(Dictionary<string, object>)MiniJSON.Json.Deserialize(root[0].ToString());
				int.TryParse(this.root["id"].ToString(), out id);
				deviceID = this.root["device_id"].ToString();
				username = this.root["username"].ToString();
				register_date = this.root["register_date"].ToString();
				
				// Parsing the user of this device also sets the global user id and name, which later
				// score posts read; other players' entries leave them alone.
				if(deviceID == APIConsts.deviceid){
					APIConsts.userid = id;
					APIConsts.userName = username;
				}
			}else if(root.Count > 0){
				this.root = 	(Dictionary<string, object>)MiniJSON.Json.Deserialize(obj);
				int.TryParse(this.root["id"].ToString(), out id);
				deviceID = this.root["device_id"].ToString();
				username = this.root["username"].ToString();
				register_date = this.root["register_date"].ToString();
				
				if(deviceID == APIConsts.deviceid){
					APIConsts.userid = id;
					APIConsts.userName = username;
				}
			}
		} catch (System.Exception exc) {
			Debug.Log(exc.Message);
		}
		
		// Runs even when reading the user fields failed, since the first try block only logs its
		// exception.
		try {
			if(obj.Contains("highscore")){
				JSONObject root = new JSONObject(obj, -2, false, false);
				// The key is "own", then the product name passed through Utils.firstCharToUpper,
				// then "highscore", so the Contains test above passes whenever this key appears in
				// the text.
				string highscoreName = "own" + Utils.firstCharToUpper(APIConsts.PRODUCT_NAME)+"highscore";
				// Of an array, the scores of its first element are read, as for the user fields.
				JSONObject highscoreObject = (root.IsArray ? root[0] : root)[highscoreName];
				// An empty or non-array value leaves highscores as it was.
				if(highscoreObject.IsArray && highscoreObject.Count > 0){
					highscores = new TKHighScore[highscoreObject.Count];
					for(int i = 0; i < highscoreObject.Count; i ++){
						highscores[i] = new TKHighScore(highscoreObject[i].ToString());
					}
				}
			}
		} catch (System.Exception exc) {
			Debug.Log(exc.Message);
		}
	}
	
	/// <summary>
	/// id and highscores are not written.
	/// </summary>
	public override JSONObject build(){
		JSONObject json = new JSONObject(JSONObject.Type.OBJECT);
		
		json.AddField("device_id", deviceID);
		json.AddField("username", username);
		json.AddField("register_date", register_date);
		
		return json;
	}
	
	public override void parse(JSONObject obj){
		try {
			if(obj != null){
				int.TryParse(obj["id"].ToString(), out id);
				deviceID = obj["device_id"].ToString();
				username = obj["username"].ToString();
				register_date = obj["register_date"].ToString();
				
				
				try {
					// A failure in the score array is logged here, so the user fields read above
					// keep their new values.
					JSONObject json = obj["ownHighscore"];
					if(json != null && json.IsArray){
					highscores = new TKHighScore[json.Count];
					for(int i = 0 ; i < json.Count; i ++){
						highscores[i] = new TKHighScore();
						highscores[i].parse(json[i]);
					}
					}
				} catch (System.Exception exc) {
					Debug.Log(exc.Message);
				}
				
			}
		} catch (System.Exception exc) {
			Debug.Log(exc.Message);
		}
	}
	
	/// <summary>
	/// Clears each held score before dropping the array; id keeps its value.
	/// </summary>
	public override void Clear(){
		deviceID = string.Empty;
		username = string.Empty;
		register_date = string.Empty;	
		if(highscores != null && highscores.Length > 0){
			for(int i = 0; i < highscores.Length; i ++){
				highscores[i].Clear();
			}
		}
		highscores = null;
	}
	
}
}
