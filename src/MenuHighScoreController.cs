/*
 * Shows a leaderboard. GetTopHighScore clears the old rows, shows the loading icon and asks
 * GameHelper.Instance.AltaRix for the top scores. The reply comes through
 * topHighScore.OnDataArrived, which InitData subscribes from Start and OnDestroy removes. On
 * success, OnHighScoreDataArrived builds one row per user from userScoreTemplate and fills in the
 * user's name and score for the current game mode. On a request error it shows the internet
 * warning, and the loading icon is hidden on either outcome.
 */
using UnityEngine;
using System.Collections;
using ALTARIX;

public class MenuHighScoreController : BaseMenuController {
    public GameObject userScoreTemplate;
    public GameObject goInternetWarning;
    public GameObject goLoadingIcon;
    /// <summary>
    /// Row objects from the latest CreateTopUserHighScore call, read back by position when the
    /// scores are filled in.
    /// </summary>
    private ArrayList arrScoreText;
    // Use this for initialization
    void Start()
    {
        base.Initialize();
        InitData();
    }
    public void InitData()
    {
        goLoadingIcon.SetActive(false);
        // Stops sounds of type SOUND on entry; music is left alone.
        GameHelper.Instance.soundManager.StopSounds(enmSoundType.SOUND);
        GameHelper.Instance.AltaRix.topHighScore.OnDataArrived += OnHighScoreDataArrived; 
    }
  
    
    /// <summary>
    /// Rows are stacked downward under this transform from local y 150 in 40-unit steps. Example: 3
    /// users give y 150, 110 and 70. The list is only cleared here, and the old row objects are
    /// destroyed by Clear.
    /// </summary>
    private void CreateTopUserHighScore(int length)
    {
        if (arrScoreText == null)
        {
            arrScoreText = new ArrayList();
        }
        else
        {
            arrScoreText.Clear();
        }


        Vector3 startPos = new Vector3(0, 150, 0);
        Vector3 scale = new Vector3(1, 1, 1);

        for (int i = 0; i < length; i++)
        {
            GameObject tempObject = Instantiate(userScoreTemplate);
       

            tempObject.transform.SetParent(transform);


            // Set after parenting, so position and scale are relative to this menu.
            tempObject.transform.localPosition = startPos;
            tempObject.transform.localScale = scale;
            startPos -= new Vector3(0, 40, 0);

            arrScoreText.Add(tempObject);
        }
    }
    public void GetTopHighScore()
    {
        try
        {
            // Old rows go before the request is sent, so they are not visible while the loading
            // icon shows.
            Clear();
            goLoadingIcon.SetActive(true);
            goInternetWarning.SetActive(false);
            GameHelper.Instance.AltaRix.GetTopHighScore();
        }
        catch (UnityException ex)
        {
            Debug.LogError(ex.Message);
        }
    }

    void OnHighScoreDataArrived(WWW request)
    {
        try
        {
            // An empty error string marks a successful request.
            if (string.IsNullOrEmpty(request.error))
            {
                TKUserInfo[]userInfos = GameHelper.Instance.AltaRix.topHighScore.Data.GetUserInfos;
                if (userInfos.Length > 0)
                {
                    
                    // With zero users no rows are built, and only the icon and warning flags below
                    // change.
                    CreateTopUserHighScore(userInfos.Length);

                    for (int i = 0; i < userInfos.Length; i++)
                    {
                        GameObject tempObject = (GameObject)arrScoreText[i];

                        HighScoreUserController row = tempObject.GetComponent<HighScoreUserController>();

                        string userName = userInfos[i].UserName;
                        // A user with no entry for APIConsts.gameMode shows 0; if several entries
                        // match, the last one wins.
                        int score = 0;
                        foreach (TKHighScore item in userInfos[i].highScores)
                        {
                            if (item.ModeID == APIConsts.gameMode)
                            {
                                score = item.Score;
                            }
                        }

                      

                        row.UpdateText(userName,score.ToString());

                    }
                }
               goInternetWarning.SetActive(false);
               goLoadingIcon.SetActive(false);
            }
            else
            {
                Debug.Log("Internet is not Available");
                goInternetWarning.SetActive(true); 
                goLoadingIcon.SetActive(false);
            }
            
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.Message);
        }
       
    }
    public override void HandleBackey()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button_back);
        // The icon is hidden on leaving even while a request is pending; its reply can still
        // arrive later through the event.
        if (goLoadingIcon.activeSelf)
        {
                goLoadingIcon.SetActive(false);
        }
        MainMenuManager.Instance.ShowMenuBikeSelection();
    }
    void OnDestroy()
    {
        GameHelper.Instance.AltaRix.topHighScore.OnDataArrived -= OnHighScoreDataArrived; 
    }
    void Clear()
    {
        // Finds rows by their HighScoreUserController component instead of through arrScoreText,
        // so every such child is destroyed.
        HighScoreUserController[] arrControllers = GetComponentsInChildren<HighScoreUserController>();
        if(arrControllers != null)
        {
            foreach(HighScoreUserController item in arrControllers)
            {
                Destroy(item.gameObject);
            }
        }
    }
}
