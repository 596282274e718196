/*
 * Runs server requests for the game's data controllers behind a token refresh. Each public request
 * method records a task name in a queue, skipping it if that name is already pending, and then
 * asks refreshToken for a new token. When the token response arrives, RefreshToken_OnDataArrival
 * takes the oldest queued task and either starts that controller's request or hands it the failed
 * response. Responses are matched to tasks only by queue order, so the head of the queue must be
 * the task whose token call finished.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class ALTARIXController : MonoBehaviour
{
    public ALTARIX.UserInfoController		userInfo;
    public ALTARIX.HighScoreController	highScore;
    public ALTARIX.GameConfigController	gameConfig;
    public ALTARIX.TopHighScoreController	topHighScore;
    public ALTARIX.RefreshTokenController	refreshToken;
    public ALTARIX.AdsController			adServer;

    /// <summary>
    /// Task names are stored in the queue as strings from ToString and turned back with Enum.Parse.
    /// The dispatch switches have no case for GET_REFRESH_TOKEN or GET_USER_INFO, so such a task
    /// would be dequeued with nothing started.
    /// </summary>
    enum TASK_ID
    {        
        GET_REFRESH_TOKEN,
        GET_INIT_DATA,
        UPDATE_HIGH_SCORE,
        GET_TOP_HIGHSCORE,
        GET_GAME_INFO,
        GET_USER_INFO,
        CREATE_USER,
    }

    private Queue<string>   taskQueue; //queue of pending calls
    private float timeout = 10f;

    void Start()
    {
        // Subscribing before any request is made means no token response can arrive unheard.
        refreshToken.OnDataArrived += RefreshToken_OnDataArrival;
        InitTaskQueue();
        InitData();
    }

    public void InitData()
    {
        // Each line reads a controller's Data and writes it back through the same property, so the
        // getter and setter each run once per controller.
        userInfo.Data		= userInfo.Data;
        highScore.Data		= highScore.Data;
        gameConfig.Data		= gameConfig.Data;
        topHighScore.Data	= topHighScore.Data;
        refreshToken.Data	= refreshToken.Data;
        adServer.Data		= adServer.Data;
    }

    //get init data of game
    public void GetGameInitData()
    {
        // Every public request method creates the queue itself, since another script may call it
        // before Start has run.
        InitTaskQueue();
        if (!taskQueue.Contains(TASK_ID.GET_INIT_DATA.ToString()))
        {
            taskQueue.Enqueue(TASK_ID.GET_INIT_DATA.ToString());
            GetRefreshToken();
        }
    }

    //update highscore in server
    public void UpdateHighScoreInServer()
    {
        InitTaskQueue();
        if (!taskQueue.Contains(TASK_ID.UPDATE_HIGH_SCORE.ToString()))
        {
            taskQueue.Enqueue(TASK_ID.UPDATE_HIGH_SCORE.ToString());
            GetRefreshToken();
        }
    }

    //Create user in server
    public void CreateUserInServer(string deviceID, string username)
    {
        InitTaskQueue();
        // User data is set only when the task is newly queued, so a second call while one is
        // pending leaves the first device ID and username in place.
        if (!taskQueue.Contains(TASK_ID.CREATE_USER.ToString()))
        {
            taskQueue.Enqueue(TASK_ID.CREATE_USER.ToString());
            userInfo.Data = new ALTARIX.TKUserInfo(deviceID, username);
            GetRefreshToken();
        }
    }

    //get top high score
    public void GetTopHighScore()
    {
        InitTaskQueue();
        if (!taskQueue.Contains(TASK_ID.GET_TOP_HIGHSCORE.ToString()))
        {
            taskQueue.Enqueue(TASK_ID.GET_TOP_HIGHSCORE.ToString());
            GetRefreshToken();
        }
    }

    public void GetRefreshToken()
    {
        refreshToken.GetRefreshToken(timeout);
    }

    //get game info (current version)
    public void GetGameInfo()
    {
        InitTaskQueue();
        if (!taskQueue.Contains(TASK_ID.GET_GAME_INFO.ToString()))
        {
            taskQueue.Enqueue(TASK_ID.GET_GAME_INFO.ToString());
            GetRefreshToken();
        }
    }

    //implement event of refresh token
    void RefreshToken_OnDataArrival(WWW request)
    {
        try
        {
            // A response that is not done also takes the failure branch. Dequeue on an empty queue
            // throws, which the catch below logs.
            if (String.IsNullOrEmpty(request.error) && request.isDone)
            {
                string taskCurrent = taskQueue.Dequeue();
                TASK_ID taskId = (TASK_ID)Enum.Parse(typeof(TASK_ID), taskCurrent);
                switch (taskId)
                {
                    case TASK_ID.GET_INIT_DATA:
                        gameConfig.GetInitData(timeout);
                        break;
                    case TASK_ID.CREATE_USER:
                        userInfo.CreateUser(timeout);
                        break;
                    case TASK_ID.UPDATE_HIGH_SCORE:
                        highScore.UpdateHighScore(timeout);
                        break;
                    case TASK_ID.GET_TOP_HIGHSCORE:
                        topHighScore.GetTopHighScore(APIConsts.gameMode,timeout);
                        break;
                    case TASK_ID.GET_GAME_INFO:
                        gameConfig.GetCurrentVersion(timeout);
                        break;
                }
            }
            else
            {
                // The failing task is still removed, so later responses stay paired with later
                // tasks. Init-data and game-info failures both go to gameConfig.
                string task = taskQueue.Dequeue();
                TASK_ID taskId = (TASK_ID)Enum.Parse(typeof(TASK_ID), task);
                switch (taskId)
                {
                    case TASK_ID.CREATE_USER:
                        userInfo.RaiseEventRequest(request);
                        break;
                    case TASK_ID.UPDATE_HIGH_SCORE:
                        highScore.RaiseEventRequest(request);
                        break;
                    case TASK_ID.GET_TOP_HIGHSCORE:
                        topHighScore.RaiseEventRequest(request);
                        break;
                    case TASK_ID.GET_INIT_DATA:
                    case TASK_ID.GET_GAME_INFO:
                        gameConfig.RaiseEventRequest(request);
                        break;
                }
                Debug.Log("Refresh Token: " + request.error);
            }
        }
        catch (Exception ex)
        {
            Debug.Log(ex.Message);
        }
    }

    void InitTaskQueue()
    {
        if (taskQueue == null)
            taskQueue = new Queue<string>();
    }
}
