/*
 * Plays named music and sound-effect clips, keeping one RALLARIASound per name in a hashtable,
 * each with its own AudioSource copied from soundTemplate. The first play of a name creates the
 * object, loads the clip from Resources and caches it. Later plays, stops, volume and mute changes
 * act on that cached entry. RALLARIASound wraps the AudioSource, picks the Resources folder by
 * sound type and applies the global music and sound switches in APIConsts each time it plays.
 */
using UnityEngine;
using System;
using System.Diagnostics;
using System.Collections;

public class SoundManager : MonoBehaviour
{
    public GameObject   soundTemplate;
    Hashtable           rallariaSounds = new Hashtable();

    void Start()
    {
        // Replacing the table drops any sound cached before Start, though those GameObjects remain
        // under this manager.
        rallariaSounds = new Hashtable();
    }

    void Update()
    {
    }

    public void PlaySoundWithDelay(string soundName, float delayTime, enmSoundType soundType, bool isLoop = false)
    {
        // The coroutine is the delayed PlaySound overload. It runs on this manager and stops if
        // the manager's GameObject is deactivated or destroyed.
        StartCoroutine(PlaySound(soundName, delayTime, soundType, isLoop));
    }

    IEnumerator PlaySound(string soundName, float delayTime, enmSoundType soundType, bool isLoop = false)
    {
        yield return new WaitForSeconds(delayTime);
        PlaySound(soundName, soundType, isLoop);
    }

    public void PlaySound(string soundName, enmSoundType soundType, bool isLoop = false)
    {
        if (rallariaSounds.ContainsKey(soundName))
        {
            // A cached name keeps the sound type and loop flag from its first play, so those
            // arguments are ignored here. Because there is one AudioSource per name, playing it
            // again restarts it rather than overlapping.
            RALLARIASound sound = (RALLARIASound)rallariaSounds[soundName];
            sound.SetByPassReverbZone(true);
            // Spatial blend 0 makes the source fully 2D, undoing any 3D setup from Play3DSound on
            // the same name.
            sound.Player.spatialBlend = 0.0f;
            sound.PlaySound();
        }
        else
        {
            GameObject soundObject = GameObject.Instantiate(soundTemplate);
                      
            soundObject.transform.position = Camera.main.transform.position;
            soundObject.transform.parent = this.transform;
            AudioSource player = soundObject.GetComponent<AudioSource>();
            RALLARIASound sound = new RALLARIASound(player, soundName, soundType, isLoop);
            sound.SetByPassReverbZone(true);
            sound.Player.spatialBlend = 0.0f;
            sound.LoadSound();
            sound.PlaySound();
            rallariaSounds.Add(soundName, sound);
        }
    }

    public void Play3DSound(string soundName, enmSoundType soundType, Vector3 soundPosition, float maxDistance = 70, bool isLoop = false)
    {
        if (rallariaSounds.ContainsKey(soundName))
        {
            RALLARIASound sound = (RALLARIASound)rallariaSounds[soundName];
            sound.SetByPassReverbZone(false);
            sound.SetMaxDistance(maxDistance);
            sound.Player.transform.position = soundPosition;
            // Blend 1 makes the source fully 3D, placed at soundPosition and limited by
            // maxDistance.
            sound.Player.spatialBlend = 1.0f;
            sound.PlaySound();
        }
        else
        {
            GameObject soundObject = GameObject.Instantiate(soundTemplate);
            soundObject.transform.parent = this.transform;
            soundObject.transform.position = soundPosition;

            AudioSource player = soundObject.GetComponent<AudioSource>();
            RALLARIASound sound = new RALLARIASound(player, soundName, soundType, isLoop);
            sound.SetByPassReverbZone(false);
            sound.SetMaxDistance(maxDistance);
            sound.Player.spatialBlend = 1f;
            sound.LoadSound();
            sound.PlaySound();
            rallariaSounds.Add(soundName, sound);
        }
    }


    public void StopSound(string soundName)
    {
        try
        {
            if (rallariaSounds.ContainsKey(soundName))
            {
                RALLARIASound sound = (RALLARIASound)rallariaSounds[soundName];
                if (sound != null)
                {
                    sound.StopSound();
                }
            }
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.Log(ex.Message + ", " + soundName);
        }
    }

    public void StopSounds(enmSoundType type)
    {
        // Iterates every cached sound. Names never played are not in the table and so are
        // unaffected.
        foreach (DictionaryEntry soundItem in rallariaSounds)
        {
            RALLARIASound sound = (RALLARIASound)soundItem.Value;
            if (sound.SoundType == type)
            {
                sound.StopSound();
            }
        }
    }

    public void EnableSound(enmSoundType type, bool enable)
    {
        foreach (DictionaryEntry soundItem in rallariaSounds)
        {
            RALLARIASound sound = (RALLARIASound)soundItem.Value;
            if (sound.SoundType == type)
            {
                // The mute set here lasts only until that sound next plays, since
                // RALLARIASound.PlaySound resets mute from the APIConsts switches.
                sound.Player.mute = !enable;
            }
        }
    }

    public void SetSoundVolume(string soundName, float volume)
    {
        if (rallariaSounds.ContainsKey(soundName))
        {
            RALLARIASound sound = (RALLARIASound)rallariaSounds[soundName];
            // Music volume is set back to 1 by each later PlaySound call; effect volume is kept.
            sound.SetVolume(volume);
        }
    }

    public bool IsSoundPlaying(string soundName)
    {
        // Unknown names report false.
        bool isPlaying = false;
        if (rallariaSounds.ContainsKey(soundName))
        {
            RALLARIASound sound = (RALLARIASound)rallariaSounds[soundName];
            isPlaying = sound.IsPlaying();
        }
        return isPlaying;
    }
}

/// <summary>
/// Holds one named clip and the AudioSource that plays it, along with its sound type and loop flag.
/// </summary>
public class RALLARIASound
{
    private AudioClip   clip;
    private AudioSource player;
    private string      name = string.Empty;
    private enmSoundType soundType;
    private bool loop;

    public RALLARIASound(AudioSource player, string name,enmSoundType type, bool loop)
    {
        this.player = player;
        this.name = name;
        this.soundType = type;
        this.loop = loop;
    }

    public AudioClip Clip
    {
        set { this.clip = value; }
        get { return clip; }
    }

    public AudioSource Player
    {
        get { return player; }
        set { player = value; }
    }

    public string Name
    {
        set { this.name = value; }
        get { return name; }
    }

    public enmSoundType SoundType
    {
        get { return soundType; }
        set { soundType = value; }
    }

    public bool Loop
    {
        get { return loop; }
        set { loop = value; }
    }
    
    public void PlaySound()
    {
        if (SoundType == enmSoundType.MUSIC)
        {
            Player.volume = 1.0f;
            // A switch value of 0 mutes; any other value unmutes.
            if (APIConsts.musicEnabled == 0)
            {
                Player.mute = true;
            }
            else
            {
                Player.mute = false;
            }
        }
        else
        {
            if (APIConsts.soundEnabled == 0)
            {
                Player.mute = true;
            }
            else
            {
                Player.mute = false;
            }
        }

        Player.loop = loop;
        Player.Play();
    }

    public void StopSound()
    {
        player.Stop();
    }

    public bool LoadSound()
    {
        // The clip path is the folder for the type plus the name. Resources.Load gives null when
        // nothing is found, leaving the source without a clip.
        if (SoundType == enmSoundType.MUSIC)
        {
            this.Clip = (AudioClip)Resources.Load(APIConsts.MUSIC_DIR + name, typeof(AudioClip));
        }
        else if (SoundType == enmSoundType.SOUND)
        {
            this.Clip = (AudioClip)Resources.Load(APIConsts.SOUND_DIR + name, typeof(AudioClip));
        }
        else
        {
            // Other sound types load nothing and leave the source's clip as copied from the
            // template; the manager ignores this return value.
            return false;
        }
        player.clip = clip;
        return true;
    }

    public void SetVolume(float volume)
    {
        Player.volume = volume;
    }

    public bool IsPlaying()
    {
        return Player.isPlaying;
    }

    public void SetByPassReverbZone(bool isByPass)
    {
        Player.bypassReverbZones = isByPass;
    }

    public void SetMaxDistance(float distance)
    {
        Player.maxDistance = distance;
    }
}
