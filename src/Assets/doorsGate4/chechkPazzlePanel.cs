/*
 * Checks ten cube transforms every physics step and, once each cube's local Y rotation lies within
 * one degree of one of its two accepted angles, plays the "openBars" animation on the bars object
 * a single time. Cubes 1–4, 7, 8 and 10 accept about 0 or 180 degrees, and cubes 5, 6 and 9 accept
 * about 90 or 270. The nested ifs act as one AND, so a single cube out of place keeps the bars
 * shut.
 */
using UnityEngine;

public class chechkPazzlePanel : MonoBehaviour {

	public Transform cubic1;
	public Transform cubic2;
	public Transform cubic3;
	public Transform cubic4;
	public Transform cubic5;
	public Transform cubic6;
	public Transform cubic7;
	public Transform cubic8;
	public Transform cubic9;
	public Transform cubic10;
	public Transform bars;
	/// <summary>
	/// Set once the bars animation has started, so later steps with the puzzle still solved do not
	/// restart it; nothing here clears it.
	/// </summary>
	bool isBarsOpen;

	void Start () {
	
	}
	
	void FixedUpdate () {
		// Each window is open on both sides, one degree around the target; Unity reports local
		// Euler angles from 0 up to 360.
		if(cubic1.localEulerAngles.y > -1 && cubic1.localEulerAngles.y<1 || cubic1.localEulerAngles.y > 179 && cubic1.localEulerAngles.y<181)
		if(cubic2.localEulerAngles.y > -1 && cubic2.localEulerAngles.y<1 || cubic2.localEulerAngles.y > 179 && cubic2.localEulerAngles.y<181)
		if(cubic3.localEulerAngles.y > 179 && cubic3.localEulerAngles.y<181 || cubic3.localEulerAngles.y > -1 && cubic3.localEulerAngles.y<1)
		if(cubic4.localEulerAngles.y > -1 && cubic4.localEulerAngles.y<1 || cubic4.localEulerAngles.y > 179 && cubic4.localEulerAngles.y<181)
		if(cubic5.localEulerAngles.y > 269 && cubic5.localEulerAngles.y<271 || cubic5.localEulerAngles.y > 89 && cubic5.localEulerAngles.y<91)
		if(cubic6.localEulerAngles.y > 89 && cubic6.localEulerAngles.y<91 || cubic6.localEulerAngles.y > 269 && cubic6.localEulerAngles.y<271)
		if(cubic7.localEulerAngles.y > -1 && cubic7.localEulerAngles.y<1 || cubic7.localEulerAngles.y > 179 && cubic7.localEulerAngles.y<181)
		if(cubic8.localEulerAngles.y > 179 && cubic8.localEulerAngles.y<181 || cubic8.localEulerAngles.y > -1 && cubic8.localEulerAngles.y<1)
		if(cubic9.localEulerAngles.y > 89 && cubic9.localEulerAngles.y<91 || cubic9.localEulerAngles.y > 269 && cubic9.localEulerAngles.y<271)
		if(cubic10.localEulerAngles.y > -1 && cubic10.localEulerAngles.y<1 || cubic10.localEulerAngles.y > 179 && cubic10.localEulerAngles.y<181){
			if(!isBarsOpen){
				bars.GetComponent<Animation>().Play("openBars");
				isBarsOpen = true;
			}
				
			
		}
	}
}
