/*
 * Two 200x200 test buttons that call Login and Register, both of which have empty bodies.
 */
using UnityEngine;

public class UnitTest_SendMessage : MonoBehaviour {



	public TextMesh mLabel;


	public  static UnitTest_SendMessage  instance;

	void Start () {
		// Each instance overwrites the static field, so the last one started wins.
		instance = this;		
	}

	public void Login()
	{
	}

	public void Register()
	{
	}

	void OnGUI()
	{
		if (GUILayout.Button(" login", GUILayout.Width(200), GUILayout.Height(200)))
		{
			Login();
		}

		if (GUILayout.Button(" Register", GUILayout.Width(200), GUILayout.Height(200)))
		{
			Register();
		}
	}
}
