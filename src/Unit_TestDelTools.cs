using UnityEngine;

/// <summary>
/// Debug component that draws one large button. Pressing it erases LocalStorage and all PlayerPrefs
/// and reports each step in a text mesh.
/// </summary>
public class Unit_TestDelTools : MonoBehaviour {

    public TextMesh mNotice;
	
	void Start () {
        mNotice.text = " ";
	}
	
    void OnGUI()
    {
        if (GUILayout.Button("DeleteData",GUILayout.Width(200),GUILayout.Height(200)))
        {
            LocalStorage.DeleteAll();

            if (null != mNotice)
            {
                mNotice.text = "success DeleteData";
            }

            // Save writes the deletion to disk at once instead of when the app quits.
            PlayerPrefs.DeleteAll();
			PlayerPrefs.Save ();

            if (null != mNotice)
            {
                mNotice.text = "success Delete";
            }
        }
    }
}
