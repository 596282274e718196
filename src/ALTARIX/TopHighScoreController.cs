/*
 * Requests leaderboard data into a TKTopHighScore, either from a fixed endpoint or for one game
 * mode. Both BuildWWW overrides prefix the server address and add the encrypted device id and
 * token.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ALTARIX{
public class TopHighScoreController : BaseDataController {
	
	public TKTopHighScore Data{
		get{
			if(data == null){
				data = new TKTopHighScore();
			}
			return (TKTopHighScore)data;
		}
		set{
			data = value;
		}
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
	
	public void GetTopHighScore(float timeout){
		BuildWWW(APIConsts.TOP_HIGHTSCORE, timeout);
		SendData();
	}
	
	public void GetTopHighScore(int modeid, float timeout){
		// With modeid 2 the path is GET_TOP_HIGHTSCORE + "2/" + the game name held by the game
		// config.
		BuildWWW(APIConsts.GET_TOP_HIGHTSCORE + modeid + "/" + GameHelper.Instance.AltaRix.gameConfig.Data.GameName, timeout);
		SendData();
	}
}
}
