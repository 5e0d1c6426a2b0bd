using UnityEngine;

/// <summary>
/// Marks a node object. Its type must be set in the Inspector.
/// </summary>
public class CreatureNode : MonoBehaviour {
    public enum eNodeType
    {
        None,
        Window,
    }
  
    public eNodeType mNodeType;
    // Use this for initialization
    void Start () {
        if (eNodeType.None == mNodeType)
        {
            Debug.LogError("Node Type Is None");
        }
    }
    
    // Update is called once per frame
    void Update () {
	
	}
}
