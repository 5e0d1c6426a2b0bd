using UnityEngine;

/// <summary>
/// Scene root; it scales by the pixel-to-meter factor so that child art authored in pixels lines
/// up.
/// </summary>
public class BattleSceneManager : MonoBehaviour
{
    private static BattleSceneManager instance;
    public static BattleSceneManager Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start ()
    {
        // Runs in Start rather than Awake, so other scripts see the unscaled transform during
        // their Awake.
        transform.localScale = Vector3.one * Define.PixelConversionMeter;
    }
	
    // Update is called once per frame
    void Update ()
    {
	
	}
}
