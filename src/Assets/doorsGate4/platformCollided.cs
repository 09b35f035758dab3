/*
 * Marks this platform pushed while a collision lasts and plays the parent's press or release
 * animation.
 */
using UnityEngine;

public class platformCollided : MonoBehaviour {

	public bool isPushed;

	void Start () {
	
	}

	void OnCollisionEnter(Collision coll){
		isPushed = true;
		transform.parent.GetComponent<Animation>().Play("pushedPlatform");
	}
	void OnCollisionExit(Collision coll){
		isPushed = false;
		transform.parent.GetComponent<Animation>().Play("releasePlatform");
	}
}
