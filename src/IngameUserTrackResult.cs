using UnityEngine;
using UnityEngine.UI;

public class IngameUserTrackResult : MonoBehaviour {

	public Text Order;
	public Text Name;
	public Text TrackTime;
	public Text score;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Track time is cut to whole seconds before formatting.
	/// </summary>
	public void UpdateText(int order, string name, float trackTime, string score) {
		Name.text = name;
		this.score.text = score;
		Order.text = order.ToString();
		TrackTime.text = Utils.ConvertTimeFormat((int)trackTime);
	}
}
