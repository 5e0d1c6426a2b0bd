using UnityEngine;

public class UnitTest_LogQueue : MonoBehaviour {

	// Use this for initialization
	void Start () {

		UIWidget widget = GetComponent<UIWidget>();

		// Logs only if the object has a UIWidget that already has a draw call.
		if(null != widget && null != widget.drawCall)
		{
			Debug.Log(name + " , "+widget.drawCall.renderQueue);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
