/*
 * Starts a single race by building the selected track's result records and then loading the race
 * scene; with no race data selected it only logs an error.
 */
using UnityEngine;

public class SingleRaceManager : MonoBehaviour {

    public SingleRace currentSingleRaceData;
    
    
    public void StartRace()
    {
        if (currentSingleRaceData != null){
            currentSingleRaceData.trackInfo.BuildRaceResult();
            GameHelper.Instance.menuManager.LoadRaceLevel(GameConst.SCENE.ActionPhase.ToString());
        }else{
            Debug.LogError(" SingleRaceManager Start Race with Null Data");
        }
    }
    
}
