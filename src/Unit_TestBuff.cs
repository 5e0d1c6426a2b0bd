/*
 * Each frame checks keypad keys 1 to 8 and adds one fixed buff id to mMonster.
 */
using UnityEngine;

public class Unit_TestBuff : MonoBehaviour {

	// Use this for initialization

	public Monster mMonster;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// The else-if chain adds at most one buff per frame: with Keypad1 and Keypad3 pressed
		// together, only 121001 is added.
		if(Input.GetKeyDown(KeyCode.Keypad1))
		{
			mMonster.AddBuff(121001);
		}
		else if(Input.GetKeyDown(KeyCode.Keypad2))
		{
			mMonster.AddBuff(122001);
		}
		else if(Input.GetKeyDown(KeyCode.Keypad3))
		{
			mMonster.AddBuff(123001);
		}
		else if(Input.GetKeyDown(KeyCode.Keypad4))
		{
			mMonster.AddBuff(124001);
		}
		else if(Input.GetKeyDown(KeyCode.Keypad5))
		{
			mMonster.AddBuff(125001);
		}
		else if(Input.GetKeyDown(KeyCode.Keypad6))
		{
			mMonster.AddBuff(126402);
		}
		else if(Input.GetKeyDown(KeyCode.Keypad7))
		{
			mMonster.AddBuff(127001);
		}
		else if(Input.GetKeyDown(KeyCode.Keypad8))
		{
			mMonster.AddBuff(128001);
		}
	}
}
