/*
 * Shows countdown text on this object's Text and replays its Animator's "DoCountDown" trigger;
 * Start must run before either method is called.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CountDownController : MonoBehaviour {

	private Text countdownText;
	private Animator anim;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		countdownText = GetComponent<Text>();
	}

	public void PlayCountDownAnim() {
		anim.SetTrigger("DoCountDown");
	}

	public void CountDown(string _text) {
		countdownText.text = _text;
	}
}
