/*
 * Shows or hides a loading overlay, and switches it between a plain loading image and a fill-based
 * progress bar; the two public Show methods first activate the overlay, then set the mode and
 * refresh which child is visible.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingController : MonoBehaviour 
{
	public LoadingType loadingType;
	public Image progressbarValue;
	public Image loadingNormal;
	public GameObject progressbar;

	IEnumerator Start() 
	{
		yield return new WaitForSeconds(0.1f);
		Reload ();
	}

	void Reload()
	{
		// Any type other than NORMAL shows the bar; progressbar may be left unassigned, but
		// loadingNormal is used in both branches.
		if(loadingType == LoadingType.NORMAL)
		{
			if(progressbar!=null)
			{
				progressbar.SetActive(false);
			}
			loadingNormal.gameObject.SetActive(true);
		}
		else
		{
			if(progressbar!=null)
			{
				progressbar.SetActive(true);
			}
			loadingNormal.gameObject.SetActive(false);
		}
	}

	public void ShowLoadingAnim(bool IsEnabled)
	{
		if(IsEnabled==true)
		{
			Show (IsEnabled);
			loadingType = LoadingType.NORMAL;
			Reload ();
		}
		else
		{
			// Hiding leaves loadingType unchanged, so the next Reload keeps the last mode.
			Show (IsEnabled);
		}
	}

	public void ShowProgressBar(bool IsEnabled)
	{
		if(IsEnabled==true)
		{
			Show (IsEnabled);
			loadingType = LoadingType.PROGRESSBAR;
			Reload ();
		}
		else
		{
			Show (IsEnabled);
		}
	}

	public void UpdateProgressBar(float amount)
	{
		// Image.fillAmount is clamped to 0–1, so 0.5 draws the bar half full.
		progressbarValue.fillAmount = amount;
	}

	public void Show(bool IsEnabled)
	{
		gameObject.SetActive (IsEnabled);
	}
}
