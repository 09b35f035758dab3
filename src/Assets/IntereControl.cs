using UnityEngine;

/// <summary>
/// Holds only a private Light field; Start and Update are empty.
/// </summary>
public class IntereControl : MonoBehaviour 
{
	private Light lit;
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{

	}
}
