/*
 * Posts the player's score to the server and models a score record. UpdateHighScore copies the
 * global score values from APIConsts into a new TKHighScore, serializes it with build and POSTs
 * the JSON through BuildWWW and SendData. TKHighScore is also the element type of the score arrays
 * that TKUserInfo parses, through either its string or its JSONObject parse.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ALTARIX{
public class HighScoreController : BaseDataController {
	public TKHighScore Data{
		get{
			if(data == null){
				data = new TKHighScore();
			}
			
			return (TKHighScore)data;
		}
		set{
			data = value;
		}
	}
	
	void Start () {
		data = new TKHighScore();
	}
	
	/// <summary>
	/// Only the body-and-headers overload is overridden here; it prefixes the server address and
	/// appends the encrypted device id and refresh token query.
	/// </summary>
	public override void BuildWWW(string url, byte[] body, Dictionary<string, string> header, float timeout) {
		requestURL = APIConsts.SERVER_URL + url;
		url = MakeRequestURL(requestURL);
		base.BuildWWW(url, body, header, timeout);
	}
	
	public void UpdateHighScore(float timeout){
		
		// Replaces the held record, so the server reply is parsed into this fresh object; the
		// arguments follow the constructor order, with dailyPlay before totalPlay.
		data = new TKHighScore(APIConsts.userid, APIConsts.highScore, APIConsts.gameMode, APIConsts.gameLevel, APIConsts.dailyPlay, APIConsts.totalPlay, APIConsts.lastDatePlay);
		
		JSONObject root = Data.build();
		Dictionary<string, string> headers = new Dictionary<string, string>();
		headers.Add("datatype", "json");
		headers.Add("contenttype", "application/json");
		byte[] postData = System.Text.Encoding.UTF8.GetBytes(root.ToString());
		
		Debug.Log("Json data:" + root.ToString());
		
		BuildWWW(APIConsts.UPDATE_HIGH_SCORE, postData, headers, timeout);
		SendData();
	}
}

public class TKHighScore : BaseDataStruct{
	private int id;
	private int user_id;
	private int score;
	private int modeid;
	private int level_id;
	private int totalPlay;
	private int dailyPlay;
	private string lastDatePlay;
	
	
	/// <summary>
	/// Defaults mark an unset record; id and dailyPlay stay 0 and lastDatePlay stays null.
	/// </summary>
	public TKHighScore ()
	{
		user_id = -1;
		score = -1;
		modeid = 0;
		level_id = 0;
		totalPlay = 0;
	}
	
	public TKHighScore(int userid, int score, int  modeid, int levelid, int dailyPlay, int totalPlay, string last_date_play){
		user_id = userid;
		this.score = score;
		this.modeid = modeid;
		level_id = levelid;
		this.totalPlay = totalPlay;
		this.dailyPlay = dailyPlay;
		
		lastDatePlay = last_date_play;
	}
	
	public TKHighScore(string obj){
		parse(obj);
	}
	
	public int ID{
		get{return id;}
		set{id = value;}
	}
	public int UserId{
		get{ return user_id;}
		set{user_id = value;}
	}
	
	public int Score{
		get{return score;}
		set{score = value;}
	}
	
	public int ModeID{
		get{return modeid;}
		set{modeid = value;}
	}
	
	public int LevelID{
		get{return level_id;}
		set{level_id = value;}
	}
	
	public int TotalPlay{
		get{return totalPlay;} 
		set{totalPlay = value;}
	}
	
	public int DailyPlay{
		get{return dailyPlay;}
		set{dailyPlay = value;}
	}
	
	public string LastDatePlay{
		get{return lastDatePlay;}
		set{lastDatePlay = value;}
	}
	
	public override JSONObject build(){
		JSONObject root = new JSONObject(JSONObject.Type.OBJECT);
		
		// The game name comes from the game config record, so it holds a name only after a game
		// config reply has been parsed or GameName has been assigned.
		root.AddField("gamename", GameHelper.Instance.AltaRix.gameConfig.Data.GameName);
		root.AddField("user_id", user_id);
		root.AddField("score", score);
		root.AddField("gamemode", modeid);
		root.AddField("level", level_id);
		root.AddField("total_play", totalPlay);
		root.AddField("daily_play", dailyPlay);
		root.AddField("last_date_play", lastDatePlay);
		return root;
	}
	
	/// <summary>
	/// A missing key throws and is only logged, leaving the later fields unread; a value that is
	/// not a whole number in int range becomes 0, so "score":"abc" gives score 0.
	/// </summary>
	public override void parse(string obj){
		try {
			if(obj.Length > 0){
				root = 	(Dictionary<string, object>)MiniJSON.Json.Deserialize(obj);
				int.TryParse(root["id"].ToString(), out id);
				int.TryParse(root["user_id"].ToString(), out user_id);
				int.TryParse(root["score"].ToString(), out score);
				int.TryParse(root["gamemode"].ToString(), out modeid);
				int.TryParse(root["level"].ToString(), out level_id);
				int.TryParse(root["total_play"].ToString(), out totalPlay);
				int.TryParse(root["daily_play"].ToString(), out dailyPlay);
				lastDatePlay = root["last_date_play"].ToString();
			}
		} catch (System.Exception exc) {
			Debug.Log(exc.Message);
		}
	}
	
	/// <summary>
	/// Same keys as the string form, read from an already parsed object.
	/// </summary>
	public override void parse(JSONObject obj){
		try {
			if(obj != null){
					int.TryParse(obj["id"].ToString(), out id);
					int.TryParse(obj["user_id"].ToString(), out user_id);
					int.TryParse(obj["score"].ToString(), out score);
					int.TryParse(obj["gamemode"].ToString(), out modeid);
					int.TryParse(obj["level"].ToString(), out level_id);
					int.TryParse(obj["total_play"].ToString(), out totalPlay);
					int.TryParse(obj["daily_play"].ToString(), out dailyPlay);
					lastDatePlay = obj["last_date_play"].ToString();
			}
		} catch (System.Exception exc) {
			Debug.Log(exc.Message);
		}
	}
	
	/// <summary>
	/// Resets the same fields that the default constructor sets; id, dailyPlay and lastDatePlay
	/// keep their values.
	/// </summary>
	public override void Clear(){
		user_id = -1;
		score = -1;
		modeid = 0 ;
		level_id = 0 ;
		totalPlay = 0;
	}
}
}
