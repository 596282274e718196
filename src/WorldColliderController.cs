/*
 * Keeps the left, right and ground box colliders spanning the track. LateInit caches their
 * BoxColliders after a short delay and sets IsInitialized. SetColliderSize then stretches each
 * collider along z and centres it at half the length.
 */
using UnityEngine;
using System.Collections;

public class WorldColliderController : MonoBehaviour {

	public GameObject colliderLeft;
	public GameObject colliderRight;
	public GameObject colliderGround;

	private BoxCollider boxColliderLeft;
	private BoxCollider boxColliderRight;
	private BoxCollider boxColliderGround;

	/// <summary>
	/// Check this before calling SetColliderSize, because the cached colliders stay null until
	/// LateInit has run.
	/// </summary>
	public bool IsInitialized;

	private float groundbuffer = 500;

	private IEnumerator LateInit() {
		yield return new WaitForSeconds(0.01f);
		boxColliderLeft = colliderLeft.GetComponent<BoxCollider>();
		boxColliderRight = colliderRight.GetComponent<BoxCollider>();
		boxColliderGround = colliderGround.GetComponent<BoxCollider>();
		IsInitialized = true;
	}

	public void Start() {
		StartCoroutine(LateInit());
	}
		
	public void SetColliderSize (float lenght) {
		// Depth is the length plus 600. For example, length 2000 gives 2600; centred at z 1000
		// with a zero collider centre offset, the collider spans -300 to 2300.
		boxColliderLeft.size = new Vector3(boxColliderLeft.size.x, boxColliderLeft.size.y, lenght + groundbuffer + 100);
		boxColliderRight.size = new Vector3(boxColliderRight.size.x, boxColliderRight.size.y, lenght + groundbuffer + 100);
		boxColliderGround.size = new Vector3(boxColliderGround.size.x, boxColliderGround.size.y, lenght + groundbuffer + 100);
		// Only z changes; x and y keep the positions they have in the scene.
		colliderLeft.transform.position = new Vector3(colliderLeft.transform.position.x, colliderLeft.transform.position.y, lenght / 2);
		colliderRight.transform.position = new Vector3(colliderRight.transform.position.x, colliderRight.transform.position.y, lenght / 2);
		colliderGround.transform.position = new Vector3(colliderGround.transform.position.x, colliderGround.transform.position.y, lenght / 2);
	}
}
