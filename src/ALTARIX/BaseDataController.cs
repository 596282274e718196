/*
 * Shared request machinery for the server controllers: a subclass calls BuildWWW to store the URL,
 * optional POST body and headers and a timeout, then calls SendData. SendData runs two coroutines,
 * one performing the WWW request and parsing a successful reply into the data record, the other
 * polling once a second to enforce the timeout. Both can set mRequestStatus and raise
 * OnDataArrived with the WWW object, so listeners check mRequestStatus and errorMessage to tell
 * success from failure.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace ALTARIX{

public class BaseDataController : MonoBehaviour {

	public enum RequestStatus
	{
		NONE,
		REQUESTING,
		DONE,
		ERROR
	};
	
	/// <summary>
	/// Stays REQUESTING from SendData until the reply arrives, an error comes back, or the timeout
	/// check gives up.
	/// </summary>
	public RequestStatus mRequestStatus = RequestStatus.NONE;
	
	public delegate void WWWSenderHandler (WWW request);
	
	public event WWWSenderHandler OnDataArrived;
	
	public string errorMessage;
	
	protected string requestURL;
	
	//Request timeout
	protected float timeout = 0;
	
	//Start time of RESQUEST
	protected float startTime = 0;
	
	public float Timeout{
		get{return timeout;}
		set{timeout = value;}
	}
	
	private string url;
	public string URL{
		get{return url;}
		set{url = value;}
	}
	
	//post data
	private byte[] body;
	public byte[] Body{
		get{return body;}
		set{body = value;}
	}
	//headers
	private Dictionary<string, string> header = null;
	public Dictionary<string, string> Header{
		get{return header;}
		set{header = value;}
	}
	
	//WWW request
	private WWW request = null;
	
	//Running send coroutine, stopped on timeout
	private Coroutine sendRoutine = null;

	protected BaseDataStruct data;

	/// <summary>
	/// Resets status, start time and request so a controller can be reused for the next call; with
	/// a body or headers the request is sent as a POST.
	/// </summary>
	public virtual void BuildWWW(string url, byte[] body, Dictionary<string, string> header, float timeout){
		this.url = url;
		this.body = body;
		this.header = header;
		this.timeout = timeout;
		mRequestStatus = RequestStatus.NONE;
		startTime = 0;
		request = null;
	}
	
	public virtual void BuildWWW(string url, float timeout){
		this.url = url;
		this.body = null;
		this.header = null;
		this.timeout = timeout;
		mRequestStatus = RequestStatus.NONE;
		startTime = 0;
		request = null;
	}
	
	protected IEnumerator SendDataWithTimeOut(){
		// Without body and headers WWW issues a GET; otherwise it sends the body with the headers.
		if(body == null && header == null){
			request = new WWW(url);
		}
		else{
			request = new WWW(url, body, header);
		}
		Debug.Log ("Request: "+url);
		yield return request;
		// A null or empty error counts as success; only then is the reply text parsed into data,
		// before listeners are told.
		if ((request.error == string.Empty) || (request.error == null)) {
				mRequestStatus = RequestStatus.DONE;
				if (request.isDone) {
					Debug.Log ("Respone Text: "+request.text);
					data.parse(request.text);
				}
		} else {
			Debug.Log (request.error);
			mRequestStatus = RequestStatus.ERROR;
			errorMessage = request.error;
		}
		
		if (OnDataArrived != null) {
			OnDataArrived (request);
		}
	}
	
	protected IEnumerator ISendData(){
		startTime = Time.time;
		mRequestStatus = RequestStatus.REQUESTING;
		// Kept so CheckTimeOut can stop this coroutine when the time limit passes.
		sendRoutine = StartCoroutine(SendDataWithTimeOut());
		yield return sendRoutine;
	}
	
	public void SendData(){
			// ISendData runs up to its first yield inside StartCoroutine, so the status is already
			// REQUESTING when StartCheckTimeOut first tests it; started the other way round, the
			// check loop would see NONE and end at once.
			StartCoroutine(ISendData());
			StartCoroutine(StartCheckTimeOut());
	}
	
	public IEnumerator StartCheckTimeOut (){
		while(mRequestStatus == RequestStatus.REQUESTING) {
			yield return new WaitForSeconds(1);
			CheckTimeOut();
		}
	}
	
	protected void CheckTimeOut(){
		// Elapsed time is checked in one-second steps: with timeout 10 and startTime 3.0, an
		// unfinished request is declared timed out at the first check at or after Time.time 13.0.
		if ((mRequestStatus == RequestStatus.REQUESTING) && (Time.time - startTime < timeout)) {
			//Check Data progress
			if (request.isDone) {
				mRequestStatus = RequestStatus.DONE;
				if (OnDataArrived != null) {
					OnDataArrived (request);
				}
				
			}
		} else if ((mRequestStatus == RequestStatus.REQUESTING) && (Time.time - startTime >= timeout)) {
			if(request.isDone){
				mRequestStatus = RequestStatus.DONE;
				
				if(OnDataArrived != null){
					OnDataArrived(request);
				}
			}
			else{
				// The unfinished WWW is still passed to listeners, with errorMessage set below.
				mRequestStatus = RequestStatus.ERROR ;
				StopCoroutine(sendRoutine);
			    errorMessage = "REQUEST IS TIMEOUT";
				if(OnDataArrived != null){
					OnDataArrived(request);
				}
			}
			
		}
	}
	
	/// <summary>
	/// Appends the device id and the refresh token, each passed through Utils.Encrypt, as the
	/// deviceID and refreshToken query parameters; the token is read from the refresh token
	/// controller, so GetRefreshToken must have filled it first.
	/// </summary>
	public string MakeRequestURL(string url){
		string deviceId = APIConsts.deviceid;
		deviceId = Utils.Encrypt(deviceId, APIConsts.KEY, APIConsts.IV);
		
		string token = GameHelper.Instance.AltaRix.refreshToken.Data.Token;
		token = Utils.Encrypt(token, APIConsts.KEY, APIConsts.IV);
		
		url = url + "?deviceID=" + deviceId;
		url = url + "&refreshToken=" + token;
		
		return url;
	}
	
	public void RaiseEventRequest(WWW www)
	{
		if (OnDataArrived != null) {
			OnDataArrived (www);
		}
	}
}
}
