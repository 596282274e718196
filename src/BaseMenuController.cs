/*
 * Base for animated menu panels. HandleMenuState records the new state, plays the appear sound
 * unless the state is idle, fires the Animator trigger named after the state and then calls the
 * OnStateChange hook. Initialize must run first so that the Animator is fetched.
 */
using UnityEngine;

public class BaseMenuController : MonoBehaviour {

	public MenuState currentState = MenuState.DoIdle;

	private Animator anim;
	private GameConst.GameSound sound = GameConst.GameSound.appear;
	public bool UseRealUpdateMode;

	// Use this for initialization
	public virtual void Initialize() {
		anim = GetComponent<Animator>();
		if (UseRealUpdateMode) {
			anim.updateMode = AnimatorUpdateMode.UnscaledTime;
		}
	}

	public virtual void HandleMenuState(MenuState state) {
		// Asking for the current state again does nothing, so no sound or trigger fires twice.
		if (currentState != state) {
			currentState = state;
			if (state != MenuState.DoIdle && sound != GameConst.GameSound.NONE) {
				GameHelper.Instance.soundManager.PlaySound(sound.ToString(), enmSoundType.SOUND, false);
			}
			anim.SetTrigger(state.ToString());
			OnStateChange(state);
		}
		try {
		}
		catch (System.Exception e) {
			Debug.LogError(e.Message + "," + name + ", " + currentState.ToString());
		}
	}

	public void DoFadeIn() {
		HandleMenuState(MenuState.DoFadeIn);
	}

	/// <summary>
	/// Only a faded-in menu animates out; any other menu goes straight to idle.
	/// </summary>
	public void DoFadeOut() {
		if (currentState == MenuState.DoFadeIn) {
			HandleMenuState(MenuState.DoFadeOut);
		}
		else {
			HandleMenuState(MenuState.DoIdle);
		}
	}

	public virtual void OnStateChange(MenuState state) {

	}

	public virtual void HandleBackey() {

	}
}
