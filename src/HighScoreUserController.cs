using UnityEngine;
using UnityEngine.UI;

public class HighScoreUserController : MonoBehaviour {

	public Text Name;
	public Text score;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Fills one high-score row with a name and an already formatted score.
	/// </summary>
	public void UpdateText(string name, string score) {
		Name.text = name;
		this.score.text = score;
	}
}
