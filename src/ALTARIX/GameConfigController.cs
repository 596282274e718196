/*
 * Requests game version information and the combined start-up data, and keeps the result in a
 * TKGameConfig. Both BuildWWW overrides prefix the server address and add the device id and
 * refresh token query. TKGameConfig.parse then spreads the reply across the game config, ads and
 * user info records.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

namespace ALTARIX{
public class GameConfigController : BaseDataController {
	
	private int PlatformID;
	
	private string GameName;
	
	public TKGameConfig Data{
		get{
			if(data == null){
				data = new TKGameConfig();
			}
			
			return (TKGameConfig)data;
		}
		set{
			data = value;
		}
	}
	
	/// <summary>
	/// PlatformID and GameName are set only here, so calls made before Start use 0 and a null name.
	/// </summary>
	void Start () {
		data = new TKGameConfig();
		
		//Default
		PlatformID = 1;
		
		//Init Game Name
		GameName = APIConsts.PRODUCT_NAME;
	}
	/**
	 * Get Current version of game
	 * */
	public void GetCurrentVersion(float timeout){
		BuildWWW(APIConsts.GET_GAME_INFO + "/" + PlatformID, timeout);
		SendData();
	}
	
	public void GetInitData(float timeout){
		JSONObject root = Data.buildForGetInitData(GameName, PlatformID.ToString(), APIConsts.deviceid);
		Dictionary<string, string> headers = new Dictionary<string, string>();
		headers.Add("datatype", "json");
		headers.Add("contenttype", "application/json");
		byte[] postData = Encoding.UTF8.GetBytes(root.ToString());
		
		BuildWWW(APIConsts.GET_INIT_DATA, postData, headers, timeout);
		SendData();
	}
	
	public override void BuildWWW (string url, float timeout)
	{
		requestURL = APIConsts.SERVER_URL + url;
		
		url = MakeRequestURL(requestURL);
		
		base.BuildWWW(url, timeout);
	}
	
	public override void BuildWWW(string url, byte[] data, Dictionary<string, string> headers, float timeout) {
		requestURL = APIConsts.SERVER_URL + url;
		
		url = MakeRequestURL(requestURL);
		
		base.BuildWWW(url, data, headers, timeout);
	}
}
}
