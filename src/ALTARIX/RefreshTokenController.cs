/*
 * Obtains the refresh token that the other controllers here add to their requests, and models the
 * token record. GetRefreshToken builds its own query from the encrypted API key, secret key and
 * device id rather than calling MakeRequestURL, because that method reads the token this request
 * fetches. The reply is parsed into RefreshToken.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ALTARIX{
public class RefreshTokenController : BaseDataController {

	public RefreshToken Data{
		get{
			if(data == null){
				data = new RefreshToken();
			}
			
			return (RefreshToken)data;
		}
		set{
			data = value;
		}
	}
	
	/// <summary>
	/// Produces SERVER_URL + GET_REFRESH_TOKEN + "?apikey=...&amp;secretkey=...&amp;device_id=...",
	/// with each value run through Utils.Encrypt using the same key and IV.
	/// </summary>
	public override void BuildWWW (string url, float timeout)
	{	
		requestURL = APIConsts.SERVER_URL + url;
		
		string deviceId = APIConsts.deviceid;
		Debug.Log("DeviceID: " + deviceId);
		deviceId = Utils.Encrypt(deviceId, APIConsts.KEY, APIConsts.IV);
		
		string apikey = APIConsts.APIKEY;
		apikey = Utils.Encrypt(apikey , APIConsts.KEY, APIConsts.IV);
		
		string secretkey = APIConsts.SECRET_KEY;
		secretkey = Utils.Encrypt(secretkey , APIConsts.KEY, APIConsts.IV);
		
		requestURL = requestURL + "?apikey=" + apikey;
		requestURL = requestURL + "&secretkey=" + secretkey;
		requestURL = requestURL + "&device_id=" + deviceId;
		
		url = requestURL;
		
		base.BuildWWW(url,	timeout);
	}
	
	public void GetRefreshToken(float timeout){
		BuildWWW(APIConsts.GET_REFRESH_TOKEN, timeout);
		SendData();
	}
}

public class RefreshToken : BaseDataStruct{
	
	private int id;
	
	private string deviceID;
	
	private string refreshToken;
	
	private string expires;
	
	public RefreshToken(string sdeviceID, string sToken, string sExpires){
		deviceID = sdeviceID;
		
		refreshToken = sToken;
		
		expires = sExpires;
	}
	
	public RefreshToken(string data){
		parse(data);
	}
	
	public RefreshToken(){
	
	}
	
	public int ID{
		get{
			return id;
		}
		
		set{
			id = value;
		}
	}
	
	public string DeviceID{
		get{
			return deviceID;
		}
		
		set{
			deviceID = value;
		}
	}
	
	public string Token{
		get{
			return refreshToken;
		}
		
		set{
			refreshToken = value;
		}
	}
	
	public string Expires{
		get{
			return expires;
		}
		
		set{
			expires = value;
		}
	}
	
	public override void parse(JSONObject obj){
		try {
			if(obj != null){
				int.TryParse(obj["id"].ToString(), out id);
				deviceID = obj["device_id"].ToString();
				refreshToken = obj["refresh_token"].ToString();
				expires = obj["expires"].ToString();
			}
		} catch (System.Exception exc) {
			Debug.Log(exc.Message);
		}
	}
	
	/// <summary>
	/// The text goes through JSONObject and back to a string before MiniJSON reads it as a single
	/// object; a missing key throws and is only logged, leaving the later fields unchanged.
	/// </summary>
	public override void parse(string obj) {
		try {
			Debug.Log("RefreshToken: response received");
			
			JSONObject json = new JSONObject(obj, -2, false, false);
			
			root = 	(Dictionary<string, object>)MiniJSON.Json.Deserialize(json.ToString());
			int.TryParse(root["id"].ToString(), out id);
			deviceID = root["device_id"].ToString();
			refreshToken = root["refresh_token"].ToString();
			expires = root["expires"].ToString();
		} catch (System.Exception exc) {
			Debug.Log(exc.Message);
		}
	}
	
	/// <summary>
	/// Resets to an empty record with id -1; the parameterless constructor instead leaves the
	/// strings null and id 0.
	/// </summary>
	public override void Clear(){
		id = -1;
		deviceID = string.Empty;
		Token = string.Empty;
		expires = string.Empty;
	}	

}
}
