using UnityEngine;

/// <summary>
/// Combination lock. Pressing E within 1 unit of buttons 1 to 4 in that order opens the bars. A
/// press on 2, 3 or 4 out of order clears all progress. Button 1 only ever sets progress, so it can
/// restart a sequence.
/// </summary>
public class ButtonController : MonoBehaviour 
{
	public Transform bars;						  //bars
	private bool isBarsOpen;

	public Transform player;					  //player position

	public Transform button1;					  //button1 position
	public Transform button2;					  //button2 position
	public Transform button3;					  //button3 position
	public Transform button4;					  //button4 position

	private int one;							  //for arrows(buttons1-4)
	private int two;
	private int three;
	private int four;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		//1st button
		if (Input.GetKeyDown(KeyCode.E) && Vector3.Distance(player.position,button1.position) < 1)
		{
			button1.GetComponent<Animation>().Play("buttonPressed");
			one = 1;
		}

		//2nd button
		else if (Input.GetKeyDown(KeyCode.E) && Vector3.Distance(player.position,button2.position) < 1)
		{
			button2.GetComponent<Animation>().Play("buttonPressed");
			if (one == 1) 					//if 1-st clicked
			{two = 1;}						 //second can be pushed
			else 							 //else reset all buttons and do nothing
			{
				one = 0;
				two = 0;
				three = 0;
				four = 0;
			}
		}

		//3rd button
		else if (Input.GetKeyDown(KeyCode.E) && Vector3.Distance(player.position,button3.position) < 1)
		{
			button3.GetComponent<Animation>().Play("buttonPressed");
			if (two == 1) {three = 1;}
			else 
			{
				one = 0;
				two = 0;
				three = 0;
				four = 0;
			}
		}

		//4th button
		else if (Input.GetKeyDown(KeyCode.E) && Vector3.Distance(player.position,button4.position) < 1)
		{
			button4.GetComponent<Animation>().Play("buttonPressed");
			if (three == 1) 
			{
				four = 1;
				// isBarsOpen plays the open animation once; later full sequences only animate the
				// button.
				if (!isBarsOpen)
				{
					bars.GetComponent<Animation>().Play("openBars");
					isBarsOpen = true;
				}
			}
			else 
			{
				one = 0;
				two = 0;
				three = 0;
				four = 0;
			}
		}
	}
}
