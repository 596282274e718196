/* 
 * FileName:		Utils.cs
 * Purpose:			Provide all utils methods
 */

using UnityEngine;

using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;

using UnityEngine.SceneManagement;

public class Utils : MonoBehaviour
{

    public static void RateUs()
    {
        // The build flag picks which store's rating page opens.
        if (APIConsts.ISAMAZONBUILD)
            Application.OpenURL(APIConsts.AMAZONSTORE_RATE_LINK);
        else
            Application.OpenURL(APIConsts.ANDROID_RATE_LINK);

    }

    /// <summary>
    /// Enables the game object.
    /// Bypass bug with unity 5
    /// </summary>
    /// <param name="obj">Object.</param>
    /// <param name="enable">If set to <c>true</c> enable.</param>
    public static void EnableGameObject(GameObject obj, bool enable)
    {
        obj.SetActive(enable);
    }


    /// <summary>
    /// Encrypt the specified data.
    /// </summary>
    /// <param name="prm_text_to_encrypt">Prm text to encrypt.</param>
    /// <param name="prm_key">Prm key.</param>
    /// <param name="prm_iv">Prm iv.</param>
    public static string Encrypt(string prm_text_to_encrypt, string prm_key, string prm_iv)
    {

        try
        {
            string EncryptedData = string.Empty;

            string ToEncrypt = prm_text_to_encrypt;

            AesManaged RijndaelCipher = new AesManaged();

            // Key and IV arrive as Base64. An AES key must decode to 16, 24 or 32 bytes and the IV
            // to 16 bytes, or CreateEncryptor throws.
            byte[] Key = System.Convert.FromBase64String(prm_key);
            byte[] IV = System.Convert.FromBase64String(prm_iv);

            ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor(Key, IV);

            System.IO.MemoryStream msEncrypt = new System.IO.MemoryStream();

            CryptoStream CryptoStreamObject = new CryptoStream(msEncrypt, Encryptor, System.Security.Cryptography.CryptoStreamMode.Write);

            byte[] PlainTextMessage = Encoding.UTF8.GetBytes(ToEncrypt);

            CryptoStreamObject.Write(PlainTextMessage, 0, PlainTextMessage.Length);

            // Writes the padded last block; without it ToArray would miss the final block.
            CryptoStreamObject.FlushFinalBlock();

            byte[] CipherTextMessage = msEncrypt.ToArray();

            EncryptedData = System.Convert.ToBase64String(CipherTextMessage);

            return EncryptedData;

        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }

        // Any failure yields string.Empty. Even empty plaintext encrypts to one padded 16-byte
        // block, so a successful result is never empty.
        return string.Empty;
    }

    public static string Decrypt(string prm_text_to_decrypt, string prm_key, string prm_iv)
    {
        try
        {
            string DecryptedData = string.Empty;
            string ToDecrypt = prm_text_to_decrypt;

            AesManaged RijndaelCipher = new AesManaged();
            byte[] Key = System.Convert.FromBase64String(prm_key);
            byte[] IV = System.Convert.FromBase64String(prm_iv);


            ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor(Key, IV);

            byte[] EncryptedMessage = Convert.FromBase64String(ToDecrypt);

            // Padding only adds bytes, so the ciphertext length bounds the plaintext length;
            // positions not filled by Read stay zero.
            byte[] PlainTextMessage = new byte[EncryptedMessage.Length];

            System.IO.MemoryStream msEncrypt = new System.IO.MemoryStream(EncryptedMessage);

            CryptoStream CryptoStreamObject = new CryptoStream(msEncrypt, Decryptor, System.Security.Cryptography.CryptoStreamMode.Read);
            CryptoStreamObject.Read(PlainTextMessage, 0, PlainTextMessage.Length);

            DecryptedData = EncodingASCIIGetString(PlainTextMessage);

            return DecryptedData;
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }
        return string.Empty;
    }

    //Function to convert ASCII bytes to string
    public static string EncodingASCIIGetString(byte[] bytes)
    {
        StringBuilder builder = new StringBuilder(bytes.Length);

        for (int index = 0; index < bytes.Length; index++)
        {
            // Bytes above 0x7F become '?' (0x3F), e.g. the two UTF-8 bytes of "é" give "??".
            builder.Append(bytes[index] <= 0x7f ? (char)bytes[index] : (char)0x3f);
        }
        return builder.ToString();
    }

    /// <summary>
    /// Generates the key IV.
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="IV">IV.</param>
    public static void GenerateKeyIV(out string key, out string IV)
    {
        // Random key and IV at the instance's default sizes, Base64-encoded in the form Encrypt
        // and Decrypt expect.
        AesManaged aes = new AesManaged();
        aes.GenerateKey();
        aes.GenerateIV();
        key = System.Convert.ToBase64String(aes.Key);
        IV = System.Convert.ToBase64String(aes.IV);
    }

    /// <summary>
    /// Loads the level.
    /// </summary>
    /// <param name="scene">Scene.</param>
    public static void LoadLevel(GameConst.SCENE scene)
    {
        try
        {
            // Exceptions are logged and swallowed; on failure the current scene stays loaded.
            GameHelper.Instance.menuManager.LoadLevel(scene);
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }       
    }

    public static void LoadRaceLevel(string scene)
    {
        try
        {
            GameHelper.Instance.menuManager.LoadRaceLevel(scene);
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }
    }

    /// <summary>
    /// Backs to previous level.
    /// </summary>
    public static void BackToPreviousLevel()
    {
        try
        {
            // Time.timeScale persists across scene loads, so this keeps a scene left while paused
            // from loading frozen.
            Time.timeScale = 1.0f;
            // Swapping current and previous means a second call returns to the scene this one
            // left.
            GameConst.SCENE tmpScene = GameConst.CurrentScene;
            GameConst.CurrentScene = GameConst.PreviousScene;
            GameConst.PreviousScene = tmpScene;
            // The enum member name is used as the scene name and must match it exactly.
            SceneManager.LoadScene(GameConst.CurrentScene.ToString());
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }                
    }

    /// <summary>
    /// Updates the high score to server.
    /// </summary>
    public static void UpdateHighScoreToServer()
    {
        try
        {
            GameHelper.Instance.AltaRix.UpdateHighScoreInServer();
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }
        
    }

    /// <summary>
    /// Shows the fullscreen.
    /// </summary>
    public static void ShowFullscreen()
    {
        // Unlike the helpers above, exceptions here propagate to the caller.
        GameHelper.Instance.AdManager.ShowFullScreen();
    }

    /// <summary>
    /// Creates the trash man recycle bin.
    /// </summary>
    /// <param name="go">Go.</param>
    /// <param name="instancesToPreallocate">Instances to preallocate.</param>
    public static void CreateTrashManRecycleBin(GameObject go, int instancesToPreallocate = 3)
    {
        TrashManRecycleBin recycle_bin = TrashMan.recycleBinForGameObject(go);
        // A bin is only created when none exists for this prefab, so repeated calls add no
        // duplicates.
        if (recycle_bin == null)
        {
            TrashManRecycleBin trashBin = new TrashManRecycleBin();
            trashBin.prefab = go;
            trashBin.instancesToPreallocate = instancesToPreallocate;
            // The bin survives scene loads and, every 60 interval units, culls excess instances
            // down to none kept.
            trashBin.persistBetweenScenes = true;
            trashBin.cullInterval = 60;
            trashBin.instancesToMaintainInPool = 0;
            trashBin.cullExcessPrefabs = true;
            TrashMan.manageRecycleBin(trashBin);
        }
    }

    /// <summary>
    /// Converts the time format.
    /// </summary>
    /// <returns>The time format.</returns>
    /// <param name="time">Time.</param>
    public static string ConvertTimeFormat(int time)
    {
        // E.g. 3725 gives 01:02:05. Hours are not capped, so 360000 prints "100:00:00".
        int hours = Mathf.FloorToInt((time / 3600f));
        int minutes = Mathf.FloorToInt((time - hours * 3600) / 60f);
        int seconds = Mathf.FloorToInt(time - hours * 3600 - minutes * 60);
        string result = string.Format("{0:00}:{1:00}:{2:00}", hours, minutes, seconds);
        return result;
    }

    /// <summary>
    /// Plaies the sound.
    /// </summary>
    /// <param name="sound">Sound.</param>
    public static void PlaySound(GameConst.GameSound sound)
    {
        // The enum name is the sound key; sounds never loop.
        GameHelper.Instance.soundManager.PlaySound(sound.ToString(), enmSoundType.SOUND,false);
    }

    /// <summary>
    /// Plaies the music.
    /// </summary>
    /// <param name="music">Music.</param>
    /// <param name="isLoop">If set to <c>true</c> is loop.</param>
    public static void PlayMusic(GameConst.GameMusic music, bool isLoop = false)
    {
        GameHelper.Instance.soundManager.PlaySound(music.ToString(), enmSoundType.MUSIC,isLoop);
    }

    /// <summary>
    /// Resets the data.
    /// </summary>
    public static void ResetData()
    {
    }

    /// <summary>
    /// Firsts the char to upper.
    /// </summary>
    /// <returns>The char to upper.</returns>
    /// <param name="input">Input.</param>
    public static string firstCharToUpper(string input)
    {
        if (string.IsNullOrEmpty(input))
        {
            return input;
        }
        if (input.Length <= 1)
            return input.ToUpper();
        // E.g. "car" gives "Car"; the rest of the string is unchanged.
        return input.Remove(1).ToUpper() + input.Substring(1);
    }

    /// <summary>
    /// Sets the emission rate of particle system
    /// In unity 4, we can change emission.rate = 10;
    /// Now this is not available -> define another method
    /// </summary>
    /// <param name="particleSystem">Particle system.</param>
    /// <param name="emissionRate">Emission rate.</param>
    public static void SetEmissionRate(ParticleSystem particleSystem, float emissionRate)
    {
        // EmissionModule is a struct that refers to the live particle system, so setting through
        // this copy still takes effect. Only constantMax changes, which is the rate in constant
        // mode.
        ParticleSystem.EmissionModule temp = particleSystem.emission;
        // Get the rate of emission
        ParticleSystem.MinMaxCurve tempRate = temp.rate;
        // Set a new constant for the rate
        tempRate.constantMax = emissionRate;
        // Then assign it back to the emission
        temp.rate = tempRate;
    }

    /// <summary>
    /// Gets the emission rate of particle system
    /// In unity 4, we can return emission.rate;
    /// Now this is not available -> define another method
    /// </summary>
    /// <returns>The emission rate.</returns>
    /// <param name="particleSystem">Particle system.</param>
    public static float GetEmissionRate(ParticleSystem particleSystem)
    {
        // Only constantMax is read; in curve modes it is not the effective rate.
        return particleSystem.emission.rate.constantMax;
    }

    /// <summary>
    /// Enables the emission.
    /// </summary>
    /// <param name="particleSystem">Particle system.</param>
    /// <param name="enabled">If set to <c>true</c> enabled.</param>
    public static void EnableEmission(ParticleSystem particleSystem, bool enabled)
    {
        // Same struct wrapper as above; the assignment reaches the particle system.
        ParticleSystem.EmissionModule temp = particleSystem.emission;
        temp.enabled = enabled;
    }

}
