/*
 * Fetches the ad configuration for one platform from the server and keeps it in a TKAds record.
 * GetAdsConfig builds a GET URL through the shared BaseDataController plumbing and sends it. The
 * base class then parses the reply text into the TKAds held in data before raising OnDataArrived.
 * TKAds can also serialize itself to JSON or be filled from a JSONObject, and TKGameConfig passes
 * it the adsinfo section of its reply.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ALTARIX{
public class AdsController : BaseDataController{
	/// <summary>
	/// Platform number placed in the request path; Start sets it to 1 again and nothing else here
	/// changes it.
	/// </summary>
	private int PlatformID = 1;
	
	/// <summary>
	/// Lazily creates an empty TKAds when none is held; the setter swaps the object that the next
	/// reply is parsed into.
	/// </summary>
	public TKAds Data{
		get{
			if(data == null){
				data = new TKAds();
			}
			
			return (TKAds)data;
		}
		set{
			data = value;
		}
	}
	
	void Start(){
		PlatformID = 1;
		// This URL carries no query string; BuildWWW overwrites requestURL on every request.
		requestURL = APIConsts.SERVER_URL + APIConsts.GET_ADS_CONFIG + "/" + PlatformID;
		data = new TKAds();
	}
	
	/// <summary>
	/// Prefixes the server address, then MakeRequestURL appends the encrypted device id and refresh
	/// token, so GET_ADS_CONFIG + "/1" becomes SERVER_URL + that path +
	/// "?deviceID=...&amp;refreshToken=...".
	/// </summary>
	public override void BuildWWW (string url, float timeout)
	{
		requestURL = APIConsts.SERVER_URL + url;
		
		url = MakeRequestURL(requestURL);
		
		base.BuildWWW(url, timeout);
	}
	
	public void GetAdsConfig(float timeout){
		BuildWWW(APIConsts.GET_ADS_CONFIG + "/" + PlatformID, timeout);
		SendData();
	}
	
	void Update(){
	}
}
}
/// <summary>
/// Ad unit identifiers for one game and platform, with -1 and empty strings marking an unset
/// record.
/// </summary>
public class TKAds : ALTARIX.BaseDataStruct{
	private int id;
	private int platformID;
	private int gameID;
	private string bannerID;
	private string fullscreenID;
	private string videoID;
	private string linkID;
	private string popupID;
	
	public TKAds(){
		id = -1;
		bannerID = string.Empty;
		fullscreenID = string.Empty;
		linkID = string.Empty;
		popupID = string.Empty;
		gameID = -1;
		platformID = -1;
	}
	
	public TKAds(int gameID, int platformID, string bannertype, string fullscreentype, string videotype, string linktype, string popuptype){
		this.id = -1;
		this.bannerID = bannertype;
		this.fullscreenID = fullscreentype;
		this.videoID = videotype;
		this.linkID = linktype;
		this.popupID = popuptype;
		this.gameID = gameID;
		this.platformID = platformID;
	}
	
	public TKAds(string obj){
		parse(obj);
	}
	
	public int ID{
		get{return id;}
		set{id = value;}
	}
	
	public string BannerID{
		get{return bannerID;}
		set{bannerID = value;}
	}
	
	public int PlatformID{
		get{return platformID;}
		set{platformID = value;}
	}
	
	public int GameID{
		get{return gameID;}
		set{gameID = value;}
	}
	
	public string FullscreenID{
		get{return fullscreenID;}
		set{fullscreenID = value;}
	}
	
	public string VideoID{
		get{return videoID;}
		set{videoID = value;}
	}
	
	public string LinkID{
		get{return linkID;}
		set{linkID = value;}
	}
	
	public string PopupID{
		get{return popupID;}
		set{popupID = value;}
	}
	
	/// <summary>
	/// Writes every field except id.
	/// </summary>
	public override JSONObject build(){
		JSONObject obj = new JSONObject(JSONObject.Type.OBJECT);
		
		obj.AddField("platform_id", platformID);
		obj.AddField("game_id", gameID);
		obj.AddField("banner_id", bannerID);
		obj.AddField("fullscreen_id", fullscreenID);
		obj.AddField("video_id", videoID);
		obj.AddField("link_id", linkID);
		obj.AddField("popup_id", popupID);
		
		return obj;
	}
	
	public override void parse(string obj){
		try {
			// Empty text or the literal NULL leaves the fields as they are; a null string throws
			// inside the try and is only logged.
			if(obj.Length > 0 && obj != "NULL"){
				JSONObject json = new JSONObject(obj, -2, false, false);
				if(json.IsArray){
					// Each element overwrites the same fields, so with
					// [{game_id:1,...},{game_id:2,...}] gameID ends as 2; platformID is never read
					// and keeps its value.
					for(int i = 0; i < json.Count; i ++){
						root = 	(Dictionary<string, object>)MiniJSON.Json.Deserialize(json[i].ToString());
						// int.TryParse sets id to 0 when the text is not a whole number in int
						// range.
						int.TryParse(root["id"].ToString(), out id);
						int.TryParse(root["game_id"].ToString(), out gameID);
						bannerID = root["banner_id"].ToString();
						fullscreenID = root["fullscreen_id"].ToString();
						videoID = root["video_id"].ToString();
						linkID = root["link_id"].ToString();
						popupID = root["popup_id"].ToString();
					}
				}else{
					Debug.Log("this is not json array ");
				}
			}
		} catch (System.Exception exc) {
			Debug.Log(exc.Message);
		}
	}
	
	/// <summary>
	/// Same field mapping for an already parsed object; an exception stops at the failing key, and
	/// fields read before it keep their new values.
	/// </summary>
	public override void parse(JSONObject obj){
		try {
			if(obj != null){
					int.TryParse(obj["id"].ToString(), out id);
					int.TryParse(obj["game_id"].ToString(), out gameID);
					bannerID = obj["banner_id"].ToString();
					fullscreenID = obj["fullscreen_id"].ToString();
					videoID = obj["video_id"].ToString();
					linkID = obj["link_id"].ToString();
					popupID = obj["popup_id"].ToString();
			}
		} catch (System.Exception exc) {
			Debug.Log(exc.Message);
		}
	}
	
	public override void Clear(){
		id = -1;
		bannerID = string.Empty;
		fullscreenID = string.Empty;
		videoID = string.Empty;
		linkID = string.Empty;
		popupID = string.Empty;
		gameID = -1;
		platformID = -1;
	}
}
