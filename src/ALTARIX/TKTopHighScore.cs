/*
 * Turns a JSON array reply into one TKUserInfo per element, each built from that element's text; a
 * reply that is not an array is logged, and the previous array, or null, is kept.
 */
using UnityEngine;

namespace ALTARIX{
public class TKTopHighScore : BaseDataStruct{

	private TKUserInfo[] mUserInfo;
	
	public TKTopHighScore ()
	{
	}
	
	public TKUserInfo[] GetUserInfos{
		get{ return mUserInfo;}
	}
	
	public override void parse(string str){
		try {
			Debug.Log("string json data" + str);
			JSONObject root = new JSONObject(str, -2, false, false);
			if(root.IsArray){
				mUserInfo = new TKUserInfo[root.Count];
				for(int i = 0; i < root.Count; i++){
					TKUserInfo userInfo = new TKUserInfo(root[i].ToString());
					mUserInfo[i] = userInfo;
				}
			}else{
				Debug.Log("this is not json array ");
			}
		} catch (System.Exception exc) {
			Debug.Log(exc.Message);
		}
	}
}
}
