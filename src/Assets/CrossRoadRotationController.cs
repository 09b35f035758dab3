/*
 * Turns four statues in steps of about 120 degrees when the player presses E near one, and opens
 * one of three gates when all four stand at the same step. Update first picks a statue to turn,
 * then checks the gate rule, then moves the turning statue on by 2 degrees. The step counters, the
 * turning flags and someStatueRot carry over between frames. While one statue turns, no other can
 * start and no gate changes. Opening a gate closes whichever other gate this script had opened.
 */
using UnityEngine;

public class CrossRoadRotationController : MonoBehaviour 
{
	public Transform player;

	public Transform statue1Mesh;			//Obelisk1 Mesh
	public Transform statue2Mesh;			//Obelisk2 Mesh
	public Transform statue3Mesh;			//Obelisk3 Mesh
	public Transform statue4Mesh;			//Obelisk4 Mesh

	/// <summary>
	/// Each counter names the next stop: 1 turns the statue to about 120 degrees, 2 to about 240
	/// and 3 to 360, where the angle is reset to 0 and the counter returns to 1.
	/// </summary>
	private int statue1PosRot;				//Obelisk1 position in rotation cycle
	private int statue2PosRot;				//Obelisk2 position in rotation cycle
	private int statue3PosRot;				//Obelisk3 position in rotation cycle
	private int statue4PosRot;				//Obelisk4 position in rotation cycle

	/// <summary>
	/// Set by an E press near the statue and cleared when it reaches its next stop; the turn step
	/// runs only while exactly one of the four is set.
	/// </summary>
	private bool IsStatue1Rot;				//Obelisk1 rotation logic (when player click near Obelisk)
	private bool IsStatue2Rot;				//Obelisk2 rotation logic (when player click near Obelisk)
	private bool IsStatue3Rot;				//Obelisk3 rotation logic (when player click near Obelisk)
	private bool IsStatue4Rot;				//Obelisk4 rotation logic (when player click near Obelisk)

	public Transform gate1;					//gate1
	public Transform gate2;					//gate2
	public Transform gate3;					//gate3
	public Transform gateDefault;			//gateDefault

	/// <summary>
	/// Set on every turning frame and cleared once a gate opens, so a matching arrangement opens
	/// its gate once rather than every frame.
	/// </summary>
	private bool openSomeGate = false;		//checking if some door is opening
	private bool openGate1;					//checking if 1-st gate is opened
	private bool openGate2;					//checking if 2-nd gate is opened
	private bool openGate3;					//checking if 3-rd gate is opened
	/// <summary>
	/// True while a statue is turning; it blocks new E presses and gate changes until that statue
	/// lands on its stop.
	/// </summary>
	private bool someStatueRot = false;		//for multiple rotations

	void Start () 
	{
		gateDefault.GetComponent<Animation>().Play("openBars");	//opening gateDefault to hide crossRoadTrigger

		// Statue 1 starts at step 1 and the rest at 3, so one press on each of statues 2, 3 and 4
		// turns them to 360, resets them to 1 and makes all four match at step 1.
		statue1PosRot = 1;					//rotationPositionCounter for first Obelisk rotation
		statue2PosRot = 3;					//rotationPositionCounter for second Obelisk rotation
		statue3PosRot = 3;					//rotationPositionCounter for third Obelisk rotation
		statue4PosRot = 3;					//rotationPositionCounter for fourth Obelisk rotation
	}
	
	/// <summary>
	/// Order inside Update matters: the gate rule runs before the turn step, so it sees
	/// someStatueRot false only in the frame after a statue lands, and opens the gate then.
	/// </summary>
	void Update () 
	{
		//logic for rotation some Obelisk #
		if(Input.GetKeyDown(KeyCode.E) && Vector3.Distance(statue1Mesh.position, player.position) < 2.5f && someStatueRot == false) 
		{
			// The else-if chain takes only the first statue within 2.5 units, checking 1 to 4 in
			// order, and any press is ignored while someStatueRot is true.
			IsStatue1Rot = true;
		}
		else if(Input.GetKeyDown(KeyCode.E) && Vector3.Distance(statue2Mesh.position, player.position) < 2.5f && someStatueRot == false)
		{
			IsStatue2Rot = true;
		}
		else if(Input.GetKeyDown(KeyCode.E) && Vector3.Distance(statue3Mesh.position, player.position) < 2.5f && someStatueRot == false)
		{
			IsStatue3Rot = true;
		}
		else if(Input.GetKeyDown(KeyCode.E) && Vector3.Distance(statue4Mesh.position, player.position) < 2.5f && someStatueRot == false)
		{
			IsStatue4Rot = true;
		}

		//logic for open gate if all Obelisks are on their first position
		if (statue1PosRot == 1 && statue2PosRot == 1 && statue3PosRot == 1 && statue4PosRot == 1 && openSomeGate && someStatueRot == false) 
		{
			// All four at step 1 opens gate2, all at step 2 opens gate1, and all at step 3 opens
			// gate3.
			gate2.GetComponent<Animation>().Play("openBars");
			openGate2 = true;
			openSomeGate = false;
			// Each opening closes one other open gate and clears its flag, so at most one flag is
			// ever true and closing one other gate is enough.
			if (openGate1) 
			{
				gate1.GetComponent<Animation>().Play("closeBars");
				openGate1 = false;
			} else if(openGate3)
			{
				gate3.GetComponent<Animation>().Play("closeBars");
				openGate3 = false;
			}
	    }

		//same as above
		else if (statue1PosRot == 2 && statue2PosRot == 2 && statue3PosRot == 2 && statue4PosRot == 2 && openSomeGate && someStatueRot == false) 
		{
			gate1.GetComponent<Animation>().Play("openBars");
			openGate1 = true;
			openSomeGate = false;
			if (openGate2) 
			{
				gate2.GetComponent<Animation>().Play("closeBars");
				openGate2 = false;
			}else if(openGate3)
			{
				gate3.GetComponent<Animation>().Play("closeBars");
				openGate3 = false;
			}
		}

		//same as above
		else if (statue1PosRot == 3 && statue2PosRot == 3 && statue3PosRot == 3 && statue4PosRot == 3 && openSomeGate && someStatueRot == false) 
		{
			openGate3 = true;
			gate3.GetComponent<Animation>().Play("openBars");
			openSomeGate = false;
			if (openGate1) 
			{
				gate1.GetComponent<Animation>().Play("closeBars");
				openGate1 = false;
			} else if(openGate2)
			{
				gate2.GetComponent<Animation>().Play("closeBars");
				openGate2 = false;
			}
		}

		if (IsStatue1Rot == true && IsStatue2Rot == false && IsStatue3Rot == false && IsStatue4Rot == false) 
		{
			print(IsStatue1Rot + " " + IsStatue2Rot + " " + IsStatue3Rot + " " + IsStatue4Rot);
			someStatueRot = true;
			openSomeGate =true;

			// 2 degrees per Update call, so a turn of about 120 degrees takes about 60 frames and
			// its speed follows the frame rate.
			statue1Mesh.localEulerAngles = statue1Mesh.localEulerAngles + new Vector3(0, 2, 0);
			if(statue1PosRot == 1)
			{
				// The stop window is open at both ends and 4 degrees wide, so 2-degree steps
				// always land inside it: from 0 the angle runs 2, 4, ..., 118, and 118 lies
				// between 116 and 120.
				if(statue1Mesh.localEulerAngles.y < (30+90))
				{
					if(statue1Mesh.localEulerAngles.y > (30 + 90 - 4))
					{
						IsStatue1Rot = false;
						statue1PosRot++;
						someStatueRot = false;
					}
				}
			}
			else if(statue1PosRot == 2)
			{
				if(statue1Mesh.localEulerAngles.y < (60+180))
				{
					if(statue1Mesh.localEulerAngles.y > (60 + 180 - 4))
					{
						IsStatue1Rot = false;
						statue1PosRot++;
						someStatueRot = false;
					}
				}
			}
			else if(statue1PosRot == 3)
			{
				if(statue1Mesh.localEulerAngles.y < (90+270))
				{
					if(statue1Mesh.localEulerAngles.y > (90 + 270 - 4))
					{
						IsStatue1Rot = false;
						// Subtracting the current y sets it to exactly 0, so each new cycle starts
						// from the same angle and reaches the same stop values.
						statue1Mesh.localEulerAngles = statue1Mesh.localEulerAngles - new Vector3(0, statue1Mesh.localEulerAngles.y, 0);
						statue1PosRot = 1;
						someStatueRot = false;
					}
				}
			}
		}
		else if(IsStatue2Rot == true && IsStatue3Rot == false && IsStatue4Rot == false && IsStatue1Rot == false)
		{
			// Statues 2, 3 and 4 repeat statue 1's turn logic with their own fields.
			someStatueRot = true;
			openSomeGate =true;

			statue2Mesh.localEulerAngles = statue2Mesh.localEulerAngles + new Vector3(0, 2, 0);
			if(statue2PosRot == 1)
			{
				if(statue2Mesh.localEulerAngles.y < (30+90))
				{
					if(statue2Mesh.localEulerAngles.y > (30 + 90 - 4))
					{
						IsStatue2Rot = false;
						statue2PosRot++;
						someStatueRot = false;
					}
				}
			}
			else if(statue2PosRot == 2)
			{
				if(statue2Mesh.localEulerAngles.y < (60+180))
				{
					if(statue2Mesh.localEulerAngles.y > (60 + 180 - 4))
					{
						IsStatue2Rot = false;
						statue2PosRot++;
						someStatueRot = false;
					}
				}
			}
			else if(statue2PosRot == 3)
			{
				if(statue2Mesh.localEulerAngles.y < (90+270))
				{
					if(statue2Mesh.localEulerAngles.y > (90 + 270 - 4))
					{
						IsStatue2Rot = false;
						statue2Mesh.localEulerAngles = statue2Mesh.localEulerAngles - new Vector3(0, statue2Mesh.localEulerAngles.y, 0);
						statue2PosRot = 1;
						someStatueRot = false;
					}
				}
			}
		}
		else if(IsStatue3Rot == true && IsStatue1Rot == false && IsStatue2Rot == false && IsStatue4Rot == false)
		{
			someStatueRot = true;
			openSomeGate =true;

			statue3Mesh.localEulerAngles = statue3Mesh.localEulerAngles + new Vector3(0, 2, 0);
			if(statue3PosRot == 1)
			{
				if(statue3Mesh.localEulerAngles.y < (30+90))
				{
					if(statue3Mesh.localEulerAngles.y > (30 + 90 - 4))
					{
						IsStatue3Rot = false;
						statue3PosRot++;
						someStatueRot = false;
					}
				}
			}
			else if(statue3PosRot == 2)
			{
				if(statue3Mesh.localEulerAngles.y < (60+180))
				{
					if(statue3Mesh.localEulerAngles.y > (60 + 180 - 4))
					{
						IsStatue3Rot = false;
						statue3PosRot++;
						someStatueRot = false;
					}
				}
			}
			else if(statue3PosRot == 3)
			{
				if(statue3Mesh.localEulerAngles.y < (90+270))
				{
					// For statue 3 this last window is 5 degrees wide, from 355 to 360, where the
					// others use 4 degrees.
					if(statue3Mesh.localEulerAngles.y > (90 + 270 - 5))
					{
						IsStatue3Rot = false;
						statue3Mesh.localEulerAngles = statue3Mesh.localEulerAngles - new Vector3(0, statue3Mesh.localEulerAngles.y,0);
						statue3PosRot = 1;
						someStatueRot = false;
					}
				}
			}
		}
		else if(IsStatue4Rot == true && IsStatue1Rot == false && IsStatue2Rot == false && IsStatue3Rot == false)
		{
			someStatueRot = true;
			openSomeGate =true;

			statue4Mesh.localEulerAngles = statue4Mesh.localEulerAngles + new Vector3(0, 2, 0);
			if(statue4PosRot == 1)
			{
				if(statue4Mesh.localEulerAngles.y < (30+90))
				{
					if(statue4Mesh.localEulerAngles.y > (30 + 90 - 4))
					{
						IsStatue4Rot = false;
						statue4PosRot++;
						someStatueRot = false;
					}
				}
			}
			else if(statue4PosRot == 2)
			{
				if(statue4Mesh.localEulerAngles.y < (60+180))
				{
					if(statue4Mesh.localEulerAngles.y > (60 + 180 - 4))
					{
						IsStatue4Rot = false;
						statue4PosRot++;
						someStatueRot = false;
					}
				}
			}
			else if(statue4PosRot == 3)
			{
				if(statue4Mesh.localEulerAngles.y < (90+270))
				{
					if(statue4Mesh.localEulerAngles.y > (90 + 270 - 4))
					{
						IsStatue4Rot = false;
						statue4Mesh.localEulerAngles = statue4Mesh.localEulerAngles - new Vector3(0, statue4Mesh.localEulerAngles.y, 0);
						statue4PosRot = 1;
						someStatueRot = false;
					}
				}
			}
		}
	}
}
