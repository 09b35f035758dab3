/*
 * Handles the player's level interactions. Gate4 opens while the player is over 15 units away and
 * closes within that range, and Shift+F reopens it within 8 units. Pressing E near an orb hides it
 * and sets its picked flag; E near the matching altar then spawns the placed orb at a fixed world
 * position and counts it, and three placements open lastBars. Character collisions push
 * rigidbodies sideways, and named trigger zones reload the first scene or show the win text.
 */
using UnityEngine;

public class playerController : MonoBehaviour {

	public Transform gate4;
	bool barsOpened;
	bool barsClosed;

	bool pickedFireOrb;
	bool pickedWaterOrb;
	bool pickedAirOrb;

	public Transform fireAlter;
	public Transform waterAlter;
	public Transform airAlter;

	public GameObject fireOrb;
	public GameObject waterOrb;
	public GameObject airOrb;

	public GameObject fireOrbToPick;
	public GameObject waterOrbToPick;
	public GameObject airOrbToPick;

	public float pushPower = 2.0f;
	public Transform lastBars;
	public GameObject winingText;
	int orbsPuted;

	void Start () {
		winingText.SetActive (false);
		Screen.lockCursor = true;
	}

	void Update () {
		// Both flags start false, so the first frame plays one animation; after that each plays
		// once per crossing of 15 units, and at exactly 15 neither branch runs.
		if (Vector3.Distance (transform.position, gate4.position) > 15 && !barsOpened) {
			barsOpened = true;
			barsClosed = false;
			gate4.GetComponent<Animation>().Play("openBars");
		} else if (Vector3.Distance (transform.position, gate4.position) < 15 && !barsClosed) {
			barsOpened = false;
			barsClosed = true;
			gate4.GetComponent<Animation>().Play("closeBars");
		}

		// Opens without touching barsOpened or barsClosed.
		if (Input.GetKey(KeyCode.LeftShift) && Vector3.Distance (transform.position, gate4.position) < 8 && Input.GetKeyDown(KeyCode.F)){
			gate4.GetComponent<Animation>().Play("openBars");
		}

		// Placement is tested before pickup, so an orb picked with this E press can only be placed
		// on a later press.
		if(Input.GetKeyDown(KeyCode.E) && Vector3.Distance (transform.position, fireAlter.position) < 2.5f && pickedFireOrb){
			Instantiate (fireOrb, new Vector3(-14.8f,2.6f,0f),Quaternion.identity);
			orbsPuted++;
			pickedFireOrb = false;
		}
		if(Input.GetKeyDown(KeyCode.E) && Vector3.Distance (transform.position, waterAlter.position) < 2.5f && pickedWaterOrb){
			Instantiate (waterOrb, new Vector3(14.8f,2.6f,0f),Quaternion.identity);
			orbsPuted++;
			pickedWaterOrb = false;
		}
		if(Input.GetKeyDown(KeyCode.E) && Vector3.Distance (transform.position, airAlter.position) < 2.5f && pickedAirOrb){
			Instantiate (airOrb, new Vector3(-14.8f,2.6f,-12f),Quaternion.identity);
			orbsPuted++;
			pickedAirOrb = false;
		}
		// Pickup sets the flag that the altar checks above require.
		if(Input.GetKeyDown(KeyCode.E) && Vector3.Distance (transform.position, fireOrbToPick.transform.position) < 2.5f){
			fireOrbToPick.SetActive(false);
			pickedFireOrb = true;
		}
		if(Input.GetKeyDown(KeyCode.E) && Vector3.Distance (transform.position, waterOrbToPick.transform.position) < 2.5f){
			waterOrbToPick.SetActive(false);
			pickedWaterOrb = true;
		}
		if(Input.GetKeyDown(KeyCode.E) && Vector3.Distance (transform.position, airOrbToPick.transform.position) < 2.5f){
			airOrbToPick.SetActive(false);
			pickedAirOrb = true;
		}
		// Resetting the count keeps openBars from replaying every frame.
		if (orbsPuted == 3) {
			lastBars.GetComponent<Animation>().Play("openBars");
			orbsPuted = 0;
		}
	}

	/// <summary>
	/// Called when the CharacterController's move hits a collider; it sets the body's velocity
	/// directly rather than adding force.
	/// </summary>
	void OnControllerColliderHit(ControllerColliderHit hit) {
		Rigidbody body = hit.collider.attachedRigidbody;
		
		// no rigidbody
		if (body == null || body.isKinematic)
			return;
		
		// We dont want to push objects below us
		if (hit.moveDirection.y < -0.3f) 
			return;
		
		// Calculate push direction from move direction,
		// we only push objects to the sides never up and down
		Vector3 pushDir = new Vector3 (hit.moveDirection.x, 0, hit.moveDirection.z);
		
		// Apply the push
		body.velocity = pushDir * pushPower;	
	}

	/// <summary>
	/// Zones are matched by GameObject name: "deethZone" reloads build index 0, and "portal" shows
	/// the text hidden in Start.
	/// </summary>
	void OnTriggerEnter(Collider coll){
		if (coll.name == "deethZone") {
			Application.LoadLevel(0);
		}
		if (coll.name == "portal") {
			winingText.SetActive(true);
		}
	}
}
