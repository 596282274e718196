/*
 * Draws a frame-time and FPS label on each GUI pass, using a smoothed delta time.
 */
using UnityEngine;

public class FpsCounter : MonoBehaviour {

	float deltaTime = 0.0f;

	void Update() {
		// This is a moving average: each frame moves the estimate 10% toward the latest delta, so
		// 0.02 followed by 0.03 gives 0.021.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
	}

	public void OnGUI() {
		int w = Screen.width, h = Screen.height;

		GUIStyle style = new GUIStyle();

		Rect rect = new Rect(0, 0, w, h / 30);
		style.alignment = TextAnchor.UpperLeft;
		style.fontSize = h / 20;
		style.normal.textColor = new Color(0.0f, 0.0f, 0.5f, 1.0f);
		float msec = deltaTime * 1000.0f;
		float fps = 1.0f / deltaTime;
		string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
		GUI.Label(rect, text, style);
	}
}
