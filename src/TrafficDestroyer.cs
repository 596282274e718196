/*
 * Traffic that enters this trigger is moved forward by MapLenght on z, so the vehicles reappear
 * further along the road.
 */
using UnityEngine;

public class TrafficDestroyer : MonoBehaviour {

	public float MapLenght = Mathf.Infinity;

	private void OnTriggerEnter(Collider other) {
		TrafficController ptc = other.gameObject.GetComponent<TrafficController>();
		if (ptc != null) {
			ptc.transform.position = new Vector3(ptc.transform.position.x, ptc.transform.position.y, ptc.transform.position.z + MapLenght);
		}
	}

}
