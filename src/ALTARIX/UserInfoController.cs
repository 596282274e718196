using UnityEngine;
using System.Collections.Generic;

namespace ALTARIX{
/// <summary>
/// Looks up a player by device id or user id, and creates players.
/// </summary>
public class UserInfoController : BaseDataController {
	
	public TKUserInfo Data{
		get{
			if(data == null){
				data = new TKUserInfo();
			}
			
			return (TKUserInfo)data;
		}
		set{
			data = value;
		}
	}
	
	void Start () {
		data = new TKUserInfo();
	}
	
	public override void BuildWWW(string url, float timeout) {
		requestURL = APIConsts.SERVER_URL + url;
		
		url = MakeRequestURL(requestURL);
		
		base.BuildWWW(url,	timeout);
	}
	
	public override void BuildWWW(string url, byte[] data, Dictionary<string, string> headers, float timeout) {
		requestURL = APIConsts.SERVER_URL + url;
		
		url = MakeRequestURL(requestURL);
		
		base.BuildWWW(url, data, headers, timeout);
	}
	
	// Request User Infomation By DeviceId
	public void RequestUserInfobyDeviceId(string deviceId, float timeout){
		// The id is appended straight after the path constant, so that constant must end with its
		// separator.
		BuildWWW(APIConsts.USER_BY_DEVICEID + deviceId, timeout);
		SendData();
	}
	
	// Request User Infomation By UserId
	public void RequestUserInfo(int userID, float timeout){
		BuildWWW(APIConsts.USER_BY_ID + userID, timeout);
		SendData();
	}
	
	/// <summary>
	/// Sends the device id and name that CreateUserInServer put in Data, or else the current device id
	/// and APIConsts.userName; the reply is parsed back into Data and updates the global user id.
	/// </summary>
	public void CreateUser(float timeout){
		if(string.IsNullOrEmpty(Data.DeviceID)) Data.DeviceID = APIConsts.deviceid;
		if(string.IsNullOrEmpty(Data.UserName)) Data.UserName = APIConsts.userName;
		JSONObject root = Data.build();
		Dictionary<string, string> headers = new Dictionary<string, string>();
		headers.Add("datatype", "json");
		headers.Add("contenttype", "application/json");
		
		byte[] postData = System.Text.Encoding.UTF8.GetBytes(root.ToString());
		
		Debug.Log("Json data:" + root.ToString());
		
		BuildWWW(APIConsts.CREATE_USER, postData, headers, timeout);
		SendData();
	}
}
}
