/*
 * Turns four obelisks in 90-degree steps when the player presses E near them, recolours each
 * obelisk's trail at every stop, and opens barToSanctury once all four sit in their opening
 * positions. Update latches the E press and checks the door. FixedUpdate consumes the latch,
 * starts turns for every obelisk in range and moves each turning obelisk on by 2 degrees per fixed
 * step. The step counters and CanOpen flags persist between steps, and once open the door stays
 * open whatever later turns do.
 */
using UnityEngine;

public class ObeliskRotationController : MonoBehaviour 
{
	
	public Transform player;

	public Transform Obelisk1Mesh;			//Obelisk1 Mesh
	public Transform Obelisk2Mesh;			//Obelisk2 Mesh
	public Transform Obelisk3Mesh;			//Obelisk3 Mesh
	public Transform Obelisk4Mesh;			//Obelisk4 Mesh

	public Transform Obelisk1Trail;			//Obelisk1 Trail
	public Transform Obelisk2Trail;			//Obelisk2 Trail
	public Transform Obelisk3Trail;			//Obelisk3 Trail
	public Transform Obelisk4Trail;			//Obelisk4 Trail

	/// <summary>
	/// 1 to 4 names the next stop: 90, 180, 270 and 360 degrees, where the angle resets to 0 and
	/// the counter returns to 1.
	/// </summary>
	private int Obelisk1PosRot;				//Obelisk1 position in rotation cycle
	private int Obelisk2PosRot;				//Obelisk2 position in rotation cycle
	private int Obelisk3PosRot;				//Obelisk3 position in rotation cycle
	private int Obelisk4PosRot;				//Obelisk4 position in rotation cycle

	/// <summary>
	/// Set when E is pressed within 2.5 units and cleared at the next stop; several obelisks can be
	/// turning at the same time.
	/// </summary>
	private bool IsObelisk1Rot;				//Obelisk1 rotation logic (when player click near Obelisk)
	private bool IsObelisk2Rot;				//Obelisk2 rotation logic (when player click near Obelisk)
	private bool IsObelisk3Rot;				//Obelisk3 rotation logic (when player click near Obelisk)
	private bool IsObelisk4Rot;				//Obelisk4 rotation logic (when player click near Obelisk)

	/// <summary>
	/// Each flag changes only at that obelisk's stops: obelisk 1 is open at 270 degrees, obelisk 2
	/// back at 0 after a full turn, obelisk 3 at 180, and obelisk 4 at 90 and 180.
	/// </summary>
	private bool IsObelisk1CanOpen;			//if Obelisk1 in its opening position
	private bool IsObelisk2CanOpen;			//if Obelisk2 in its opening position
	private bool IsObelisk3CanOpen;			//if Obelisk3 in its opening position
	private bool IsObelisk4CanOpen;			//if Obelisk4 in its opening position

	public Transform barToSanctury;			//Door to sanctury (under altar)
	private bool isDoorOpen;				//checking if door is opened
	/// <summary>
	/// GetKeyDown is true only in the frame of the press, while FixedUpdate may run zero or several
	/// times per frame, so the press is held here until the next fixed step reads it.
	/// </summary>
	private bool isKeyEDown;				//E pressed since the last fixed step
	
	void Start () 
	{
		// All counters start at 1, so from the start the door needs at least 3 presses on obelisk
		// 1, 4 on obelisk 2, 2 on obelisk 3 and 1 on obelisk 4.
		Obelisk1PosRot = 1;					//rotationPositionCounter for first Obelisk rotation
		Obelisk2PosRot = 1;					//rotationPositionCounter for second Obelisk rotation
		Obelisk3PosRot = 1;					//rotationPositionCounter for third Obelisk rotation
		Obelisk4PosRot = 1;					//rotationPositionCounter for fourth Obelisk rotation

		{
			// Every trail starts with the colour used at step 1, the same one set again when an
			// obelisk returns to 0.
			Obelisk1Trail.GetComponentInChildren<TrailRenderer>().renderer.material.SetColor("_TintColor", new Color32(255,17,22,65));
			Obelisk2Trail.GetComponentInChildren<TrailRenderer>().renderer.material.SetColor("_TintColor", new Color32(255,17,22,65));
			Obelisk3Trail.GetComponentInChildren<TrailRenderer>().renderer.material.SetColor("_TintColor", new Color32(255,17,22,65));
			Obelisk4Trail.GetComponentInChildren<TrailRenderer>().renderer.material.SetColor("_TintColor", new Color32(255,17,22,65));
		}
	}

	void Update()
	{
		// isDoorOpen lets the door animation play only once; later turns that clear a CanOpen flag
		// never close it.
		if(IsObelisk1CanOpen == true && IsObelisk2CanOpen == true && IsObelisk3CanOpen == true && IsObelisk4CanOpen == true && isDoorOpen == false) 
		{
			barToSanctury.GetComponent<Animation>().Play("openBars");
			isDoorOpen = true;
		}
		if(Input.GetKeyDown(KeyCode.E))
		{
			isKeyEDown = true;
		}
	}
	
	/// <summary>
	/// FixedUpdate runs at a fixed rate, so turning speed does not depend on the frame rate.
	/// </summary>
	void FixedUpdate () 
	{
		//logic for rotating some Obelisk #
		if(isKeyEDown && Vector3.Distance(Obelisk1Mesh.position, player.position) < 2.5f)
		{
			// These are separate ifs, not an else-if chain, so every obelisk within 2.5 units
			// starts turning from the same press; a press on an obelisk that is already turning
			// changes nothing.
			IsObelisk1Rot = true;
		}
		if(isKeyEDown && Vector3.Distance(Obelisk2Mesh.position, player.position) < 2.5f)
		{
			IsObelisk2Rot = true;
		}
		if(isKeyEDown && Vector3.Distance(Obelisk3Mesh.position, player.position) < 2.5f)
		{
			IsObelisk3Rot = true;
		}
		if(isKeyEDown && Vector3.Distance(Obelisk4Mesh.position, player.position) < 2.5f)
		{
			IsObelisk4Rot = true;
		}
		// Cleared on every fixed step so a single press is used once, even if that step finds no
		// obelisk in range.
		isKeyEDown = false;

		if(IsObelisk1Rot == true)
		{

			// 2 degrees per fixed step: from 0 the angle runs 2, 4, ..., 88, and 88 lies between
			// 86 and 90, so the first turn takes 44 steps.
			Obelisk1Mesh.localEulerAngles = Obelisk1Mesh.localEulerAngles + new Vector3(0, 2, 0);
			if(Obelisk1PosRot == 1)
			{
				// Both bounds are exclusive and 4 degrees apart, so 2-degree steps always land
				// inside the window.
				if(Obelisk1Mesh.localEulerAngles.y < 90)
				{
					if(Obelisk1Mesh.localEulerAngles.y > 90 - 4)
					{
						IsObelisk1Rot = false;
						Obelisk1PosRot++;
						IsObelisk1CanOpen = false;
						{
							// The trail colour marks the stop: each obelisk uses the same four
							// colours in the same order for 90, 180, 270 and 0 degrees.
							Obelisk1Trail.GetComponentInChildren<TrailRenderer>().renderer.material.SetColor("_TintColor", new Color32(161,97,0,65));
						}
					}
				}
			}
			else if(Obelisk1PosRot == 2)
			{
				if(Obelisk1Mesh.localEulerAngles.y < 180)
				{
					if(Obelisk1Mesh.localEulerAngles.y > 180 - 4)
					{
						IsObelisk1Rot = false;
						Obelisk1PosRot++;
						IsObelisk1CanOpen = false;
						{
							Obelisk1Trail.GetComponentInChildren<TrailRenderer>().renderer.material.SetColor("_TintColor", new Color32(22,14,244,65));
						}
					}
				}
			}
			else if(Obelisk1PosRot == 3)
			{
				if(Obelisk1Mesh.localEulerAngles.y < 270)
				{
					if(Obelisk1Mesh.localEulerAngles.y > 270 - 4)
					{
						IsObelisk1Rot = false;
						Obelisk1PosRot++;
						IsObelisk1CanOpen = true;
						{
							Obelisk1Trail.GetComponentInChildren<TrailRenderer>().renderer.material.SetColor("_TintColor", new Color32(112,243,255,65));
						}
					}
				}
			}
			else if(Obelisk1PosRot == 4)
			{
				if(Obelisk1Mesh.localEulerAngles.y < 360)
				{
					if(Obelisk1Mesh.localEulerAngles.y > 360 - 4)
					{
						IsObelisk1Rot = false;
						// Subtracting the current y sets the angle to exactly 0, so the next cycle
						// starts from the same value as the first.
						Obelisk1Mesh.localEulerAngles = Obelisk1Mesh.localEulerAngles - new Vector3(0, Obelisk1Mesh.localEulerAngles.y, 0);
						Obelisk1PosRot = 1;
						IsObelisk1CanOpen = false;
						{
							Obelisk1Trail.GetComponentInChildren<TrailRenderer>().renderer.material.SetColor("_TintColor", new Color32(255,17,22,65));
						}
					}
				}
			}
		}
		// Obelisks 2 to 4 repeat this logic with their own fields; only the stops that set their
		// CanOpen flags differ.
		if(IsObelisk2Rot == true)
		{
			
			Obelisk2Mesh.localEulerAngles = Obelisk2Mesh.localEulerAngles + new Vector3(0, 2, 0);
			if(Obelisk2PosRot == 1)
			{
				if(Obelisk2Mesh.localEulerAngles.y < 90)
				{
					if(Obelisk2Mesh.localEulerAngles.y > 90 - 4)
					{
						IsObelisk2Rot = false;
						Obelisk2PosRot++;
						IsObelisk2CanOpen = false;
						{
							Obelisk2Trail.GetComponentInChildren<TrailRenderer>().renderer.material.SetColor("_TintColor", new Color32(161,97,0,65));
						}
					}
				}
			}
			else if(Obelisk2PosRot == 2)
			{
				if(Obelisk2Mesh.localEulerAngles.y < 180)
				{
					if(Obelisk2Mesh.localEulerAngles.y > 180 - 4)
					{
						IsObelisk2Rot = false;
						Obelisk2PosRot++;
						IsObelisk2CanOpen = false;
						{
							Obelisk2Trail.GetComponentInChildren<TrailRenderer>().renderer.material.SetColor("_TintColor", new Color32(22,14,244,65));
						}
					}
				}
			}
			else if(Obelisk2PosRot == 3)
			{
				if(Obelisk2Mesh.localEulerAngles.y < 270)
				{
					if(Obelisk2Mesh.localEulerAngles.y > 270 - 4)
					{
						IsObelisk2Rot = false;
						Obelisk2PosRot++;
						IsObelisk2CanOpen = false;
						{
							Obelisk2Trail.GetComponentInChildren<TrailRenderer>().renderer.material.SetColor("_TintColor", new Color32(112,243,255,65));
						}
					}
				}
			}
			else if(Obelisk2PosRot == 4)
			{
				if(Obelisk2Mesh.localEulerAngles.y < 360)
				{
					if(Obelisk2Mesh.localEulerAngles.y > 360 - 4)
					{
						IsObelisk2Rot = false;
						Obelisk2Mesh.localEulerAngles = Obelisk2Mesh.localEulerAngles - new Vector3(0, Obelisk2Mesh.localEulerAngles.y, 0);
						Obelisk2PosRot = 1;
						// Obelisk 2 becomes open only after a full turn back to 0, even though it
						// starts at step 1 with its flag false.
						IsObelisk2CanOpen = true;
						{
							Obelisk2Trail.GetComponentInChildren<TrailRenderer>().renderer.material.SetColor("_TintColor", new Color32(255,17,22,65));
						}
					}
				}
			}
		}
		if(IsObelisk3Rot == true)
		{
			
			Obelisk3Mesh.localEulerAngles = Obelisk3Mesh.localEulerAngles + new Vector3(0, 2, 0);
			if(Obelisk3PosRot == 1)
			{
				if(Obelisk3Mesh.localEulerAngles.y < 90)
				{
					if(Obelisk3Mesh.localEulerAngles.y > 90 - 4)
					{
						IsObelisk3Rot = false;
						Obelisk3PosRot++;
						IsObelisk3CanOpen = false;
						{
							Obelisk3Trail.GetComponentInChildren<TrailRenderer>().renderer.material.SetColor("_TintColor", new Color32(161,97,0,65));
						}
					}
				}
			}
			else if(Obelisk3PosRot == 2)
			{
				if(Obelisk3Mesh.localEulerAngles.y < 180)
				{
					if(Obelisk3Mesh.localEulerAngles.y > 180 - 4)
					{
						IsObelisk3Rot = false;
						Obelisk3PosRot++;
						// Obelisk 3's flag is true only while it rests at 180 degrees.
						IsObelisk3CanOpen = true;
						{
							Obelisk3Trail.GetComponentInChildren<TrailRenderer>().renderer.material.SetColor("_TintColor", new Color32(22,14,244,65));
						}
					}
				}
			}
			else if(Obelisk3PosRot == 3)
			{
				if(Obelisk3Mesh.localEulerAngles.y < 270)
				{
					if(Obelisk3Mesh.localEulerAngles.y > 270 - 4)
					{
						IsObelisk3Rot = false;
						Obelisk3PosRot++;
						IsObelisk3CanOpen = false;
						{
							Obelisk3Trail.GetComponentInChildren<TrailRenderer>().renderer.material.SetColor("_TintColor", new Color32(112,243,255,65));
						}
					}
				}
			}
			else if(Obelisk3PosRot == 4)
			{
				if(Obelisk3Mesh.localEulerAngles.y < 360)
				{
					if(Obelisk3Mesh.localEulerAngles.y > 360 - 4)
					{
						IsObelisk3Rot = false;
						Obelisk3Mesh.localEulerAngles = Obelisk3Mesh.localEulerAngles - new Vector3(0, Obelisk3Mesh.localEulerAngles.y, 0);
						Obelisk3PosRot = 1;
						IsObelisk3CanOpen = false;
						{
							Obelisk3Trail.GetComponentInChildren<TrailRenderer>().renderer.material.SetColor("_TintColor", new Color32(255,17,22,65));
						}
					}
				}
			}
		}
		if(IsObelisk4Rot == true)
		{
			
			Obelisk4Mesh.localEulerAngles = Obelisk4Mesh.localEulerAngles + new Vector3(0, 2, 0);
			if(Obelisk4PosRot == 1)
			{
				if(Obelisk4Mesh.localEulerAngles.y < 90)
				{
					if(Obelisk4Mesh.localEulerAngles.y > 90 - 4)
					{
						IsObelisk4Rot = false;
						Obelisk4PosRot++;
						// Obelisk 4 is open at both 90 and 180 degrees, so either of its first two
						// stops satisfies the door.
						IsObelisk4CanOpen = true;
						{
							Obelisk4Trail.GetComponentInChildren<TrailRenderer>().renderer.material.SetColor("_TintColor", new Color32(161,97,0,65));
						}
					}
				}
			}
			else if(Obelisk4PosRot == 2)
			{
				if(Obelisk4Mesh.localEulerAngles.y < 180)
				{
					if(Obelisk4Mesh.localEulerAngles.y > 180 - 4)
					{
						IsObelisk4Rot = false;
						Obelisk4PosRot++;
						IsObelisk4CanOpen = true;
						{
							Obelisk4Trail.GetComponentInChildren<TrailRenderer>().renderer.material.SetColor("_TintColor", new Color32(22,14,244,65));
						}
					}
				}
			}
			else if(Obelisk4PosRot == 3)
			{
				if(Obelisk4Mesh.localEulerAngles.y < 270)
				{
					if(Obelisk4Mesh.localEulerAngles.y > 270 - 4)
					{
						IsObelisk4Rot = false;
						Obelisk4PosRot++;
						IsObelisk4CanOpen = false;
						{
							Obelisk4Trail.GetComponentInChildren<TrailRenderer>().renderer.material.SetColor("_TintColor", new Color32(112,243,255,65));
						}
					}
				}
			}
			else if(Obelisk4PosRot == 4)
			{
				if(Obelisk4Mesh.localEulerAngles.y < 360)
				{
					if(Obelisk4Mesh.localEulerAngles.y > 360 - 4)
					{
						IsObelisk4Rot = false;
						Obelisk4Mesh.localEulerAngles = Obelisk4Mesh.localEulerAngles - new Vector3(0, Obelisk4Mesh.localEulerAngles.y, 0);
						Obelisk4PosRot = 1;
						IsObelisk4CanOpen = false;
						{
							Obelisk4Trail.GetComponentInChildren<TrailRenderer>().renderer.material.SetColor("_TintColor", new Color32(255,17,22,65));
						}
					}
				}
			}
		}
	}
}
