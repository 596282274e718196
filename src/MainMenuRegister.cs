using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Register menu
/// </summary>
public class MainMenuRegister : BaseMenuController
{

    /// <summary>
    /// InputField userName
    /// </summary>
    public InputField textbox;


    /// <summary>
    /// API for communication with server
    /// </summary>
    private ALTARIXController API;

    /// <summary>
    /// Unity function
    /// </summary>
    void Start()
    {
        // Subscribes once at Start; the handler stores the id when any user-info reply arrives.
        base.Initialize();
        API = GameHelper.Instance.AltaRix;
        API.userInfo.OnDataArrived += OnRegisterCompleted;
    }

    /// <summary>
    /// Register user when click OK
    /// </summary>
    public void Register()
    {
        // An empty name is ignored, and no sound plays.
        if (textbox.text != string.Empty)
        {
            Utils.PlaySound(GameConst.GameSound.sfx_button);
            APIConsts.userName = textbox.text;
            // The device id is filled only when absent, so an existing id is reused.
            if(APIConsts.deviceid == null || APIConsts.deviceid == string.Empty) {
                APIConsts.deviceid = SystemInfo.deviceUniqueIdentifier;
            }
            API.CreateUserInServer(APIConsts.deviceid, APIConsts.userName);
            // Returns to the main menu at once; the server reply lands later in
            // OnRegisterCompleted.
            GameHelper.Instance.menuManager.BackToMainMenu();
        }
    }

    /// <summary>
    /// Fire when register completed
    /// </summary>
    /// <param name="request"></param>
    private void OnRegisterCompleted(WWW request)
    {
        // Id and name are stored only when the request has no error; on failure the name kept
        // earlier lets the next start retry.
        if (string.IsNullOrEmpty(request.error)) //request ok
        {
            //store user id to base
            APIConsts.userid = API.userInfo.Data.ID;
            APIConsts.userName = API.userInfo.Data.UserName;
        }
    }
}
