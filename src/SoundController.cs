/*
 * Plays menu music, effect sounds and a three-stage engine sound for the bike, all through the
 * shared sound manager. Start picks music by scene and publishes the instance in Static. An engine
 * sequence runs as a coroutine: an idle clip, then a looped start clip after 4 seconds, then a
 * looped loop clip 12 seconds later. The clip names are kept in fields so that stopEngineSound,
 * playBrakeSound and the crash sound can stop or restart them. stopEngineSound cancels every
 * coroutine on this component before stopping the clips.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using static GameConst;

public class SoundController : MonoBehaviour
{
    /// <summary>
    /// Set only in Start, so it is null until some instance has started, and the last instance to
    /// start replaces it.
    /// </summary>
    public static SoundController Static;

    /// <summary>
    /// Clip names of the most recent engine sequence; resetEngineSoundSequence and stopEngineSound
    /// read them.
    /// </summary>
    string engineSoundIdle;
    string engineSoundstart;
    string engineSoundloop;

    /// <summary>
    /// Keeps repeated brake calls from restarting the engine sequence until stopBrakeSound clears
    /// it.
    /// </summary>
    bool isPlayingBrakeSound = false;

    void Start()
    {

        Static = this;
        // Scenes with build index 0 and 1 get menu music when music is enabled; index 2 and above
        // silence music and effects when sound is enabled.
        if (SceneManager.GetActiveScene().buildIndex < 2 && APIConsts.musicEnabled == APIConsts.TRUE)
        {
            GameHelper.Instance.soundManager.StopSounds(enmSoundType.MUSIC);
            Utils.PlayMusic(GameMusic.mainmenu, true);
        }
        else if (SceneManager.GetActiveScene().buildIndex >= 2 && APIConsts.soundEnabled == APIConsts.TRUE)
        {
            GameHelper.Instance.soundManager.StopSounds(enmSoundType.MUSIC);
            GameHelper.Instance.soundManager.StopSounds(enmSoundType.SOUND);
        }
    }
    
    void Update()
    {
        
    }

	public void PlayBIKECrashSound()
	{
        Debug.Log("PlayBIKECrashSound");

        
        Utils.PlaySound(GameSound.accident);
        // Stopping the engine also ends any running engine coroutine, so no delayed clip starts
        // after the crash.
        stopEngineSound();
        stopTrafficSound();   
    }

    public void playBrakeSound()
    {
        if (!isPlayingBrakeSound)
        {
            Debug.Log("brake sound");
            isPlayingBrakeSound = true;
            // Cancels any running engine sequence first, so its delayed switch cannot layer a
            // second clip over the restart.
            stopEngineSound();
            StartCoroutine(resetEngineSoundSequence());
        }
    }

    public void stopBrakeSound()
    {
        if (isPlayingBrakeSound)
        {
            Debug.Log("stop brake sound");
            // Only clears the flag; it stops no audio and leaves the restarted sequence running.
            isPlayingBrakeSound = false;
        }
    }

    public void PlayClickSound()
    {
        Utils.PlaySound(GameSound.weapon_player);
    }

    public void playCoinHit()
    {
        Utils.PlaySound(GameSound.Coinhit);
    }

    public void PlayPowerPickUp()
    {
        Utils.PlaySound(GameSound.PowerPickup);
    }

    public void PlaySlider()
    {
        Utils.PlaySound(GameSound.slider2);
    }
    
    public void playEngineSound(int engineIndex)
    {
        // Only indices 1 to 3 start a sequence; any other value plays nothing.
        if (engineIndex == 1)
        {
            StartCoroutine(playEngineSoundSequence(GameSound.engine_1_idle.ToString(), GameSound.engine_1_start.ToString(), GameSound.engine_1_loop.ToString()));

        }
        else if(engineIndex == 2)
        {
            StartCoroutine(playEngineSoundSequence(GameSound.engine_2_idle.ToString(), GameSound.engine_2_start.ToString(), GameSound.engine_2_loop.ToString()));
        }
        else if(engineIndex == 3)
        {
            StartCoroutine(playEngineSoundSequence(GameSound.engine_3_idle.ToString(), GameSound.engine_3_start.ToString(), GameSound.engine_3_loop.ToString()));
        }

        
    }

    
    IEnumerator playEngineSoundSequence(string soundIdle, string soundStart, string soundLoop)
    {
        
        engineSoundIdle = soundIdle;
        engineSoundstart = soundStart;
        engineSoundloop = soundLoop;
        Debug.Log("engine_idle");
        GameHelper.Instance.soundManager.PlaySound(soundIdle, enmSoundType.SOUND, false);
        // Timing example: the idle clip plays at 0 s, the start clip from 4 s, and the loop clip
        // from 16 s.
        yield return new WaitForSeconds(4);
        Debug.Log("engine_start");
        GameHelper.Instance.soundManager.StopSound(engineSoundIdle);
        GameHelper.Instance.soundManager.PlaySound(soundStart, enmSoundType.SOUND, true);
        yield return new WaitForSeconds(12);
        Debug.Log("engine_loop");
        GameHelper.Instance.soundManager.StopSound(engineSoundstart);
        GameHelper.Instance.soundManager.PlaySound(soundLoop, enmSoundType.SOUND, true);
    }

    IEnumerator resetEngineSoundSequence()
    {
        // Skips the idle stage and restarts from the start clip; the loop clip follows after 12
        // seconds.
        GameHelper.Instance.soundManager.PlaySound(engineSoundstart, enmSoundType.SOUND, true);
        yield return new WaitForSeconds(12);
        GameHelper.Instance.soundManager.StopSound(engineSoundstart);
        GameHelper.Instance.soundManager.PlaySound(engineSoundloop, enmSoundType.SOUND, true);
    }

    public void stopEngineSound()
    {
        // StopAllCoroutines ends every coroutine of this MonoBehaviour, including a pending engine
        // or reset sequence.
        StopAllCoroutines();
        GameHelper.Instance.soundManager.StopSound(engineSoundIdle);
        GameHelper.Instance.soundManager.StopSound(engineSoundstart);
        GameHelper.Instance.soundManager.StopSound(engineSoundloop);
    }
    
    public void playTrafficSound()
    {
        GameHelper.Instance.soundManager.PlaySound(GameSound.trafficLoop.ToString(), enmSoundType.SOUND, true);
    }

    public void stopTrafficSound()
    {
        GameHelper.Instance.soundManager.StopSound(GameSound.trafficLoop.ToString());
    }
    
}
