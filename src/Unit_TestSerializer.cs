using UnityEngine;



/// <summary>
/// Shows the device's persistent data path in a text mesh at start. Its OnGUI draws nothing.
/// </summary>
public class Unit_TestSerializer : MonoBehaviour {

    public TextMesh mUILabel;
    public TextMesh mPath;

    void Start()
    {
        mPath.text = Application.persistentDataPath;
    }
    void OnGUI()
    {
    }
}
