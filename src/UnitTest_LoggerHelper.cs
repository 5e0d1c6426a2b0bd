using UnityEngine;

public class UnitTest_LoggerHelper : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Writes one message at each level once, at start-up.
		LoggerHelper.Log("Log");
		LoggerHelper.Warning("Log");
		LoggerHelper.Error("Log");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
