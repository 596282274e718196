/*
 * Waits one second, then starts loading the ActionPhase scene asynchronously. Start runs this
 * first; OnEnable runs before Start with isInited false, so it reloads only on later re-enables.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class PreGameLoading : MonoBehaviour
{
    bool isInited;
    // Use this for initialization
    void Start()
    {
        isInited = true;
        StartCoroutine(LoadLevel());
    }

    void OnEnable()
    {
        if (isInited)
        {
            StartCoroutine(LoadLevel());
        }
    }

    IEnumerator LoadLevel()
    {
        yield return new WaitForSeconds(1f);
        SceneManager.LoadSceneAsync(GameConst.SCENE.ActionPhase.ToString());
    }
}
