/*
 * Opens the bars once all three platforms' child platformCollided components report pushed, and
 * closes them as soon as any is released. barsOpen and barsClosed let each animation play once per
 * change instead of every frame.
 */
using UnityEngine;

public class platFormController : MonoBehaviour {

	public Transform platform1;
	public Transform platform2;
	public Transform platform3;
	public Transform bars;
	bool barsOpen;
	/// <summary>
	/// Starts true, so no close animation plays before the bars have been opened.
	/// </summary>
	bool barsClosed = true;

	void Start () {
	
	}
	
	void Update () {
		//if all platforms are pushed -> open gate
		if(platform1.GetComponentInChildren<platformCollided>().isPushed && platform2.GetComponentInChildren<platformCollided>().isPushed && platform3.GetComponentInChildren<platformCollided>().isPushed && !barsOpen){
			bars.GetComponent<Animation>().Play("openBars");
			barsOpen = true;
			barsClosed = false;
		} else if(!platform1.GetComponentInChildren<platformCollided>().isPushed || !platform2.GetComponentInChildren<platformCollided>().isPushed || !platform3.GetComponentInChildren<platformCollided>().isPushed){
			if(!barsClosed){
				print(barsClosed);
				bars.GetComponent<Animation>().Play("closeBars");
				barsOpen = false;
				barsClosed = true;
			}
		}
	}
}
