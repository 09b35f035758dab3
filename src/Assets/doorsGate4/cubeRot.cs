/*
 * Turns this cube 90 degrees about its local Y when E is pressed while the main camera's mouse ray
 * hits a collider named like this object. Start applies the Inspector's Yrot first.
 */
using UnityEngine;

public class cubeRot : MonoBehaviour {

	public int Yrot;
	RaycastHit myhit;
	Ray myray;

	void Start () {
		Vector3 temp = transform.localEulerAngles;
		temp.y = Yrot;
		transform.localEulerAngles = temp;
	}

	void Update () {
		myray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (myray, out myhit, 1000))
						if (Input.GetKeyDown (KeyCode.E))
								if (myhit.collider.name == this.transform.name) {
										Yrot += 90;
										Vector3 temp = transform.localEulerAngles;
										temp.y = Yrot;
										transform.localEulerAngles = temp;
										// The angle is applied before wrapping, so 270 + 90 sets
										// 360, then Yrot becomes 0.
										if (Yrot >= 360) {
												Yrot = Yrot - 360;
										}
								}
	}

}
