using UnityEngine;

public class UnitTest_Tiling : MonoBehaviour {

	// Use this for initialization
	void Start () {
		MeshRenderer renderer = GetComponent<MeshRenderer>();
		// Reading .material gives this renderer its own material copy.
		Material mat = renderer.material;

		Shader shader = mat.shader;
		float times = 3;
		// Widening by three and tiling the texture three times repeats it instead of stretching
		// it.
		transform .localScale = new Vector3(1 * times,1,1);
		renderer.material.SetTextureScale("_MainTex",new Vector2(1 * times,1));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
