/*
 * Exposes the first awakened instance through a static field.
 */
using UnityEngine;

public class UIMainScene : MonoBehaviour {

	public static UIMainScene Instance;

	private void Awake() {
		// Later instances leave the field unchanged.
		if (null == Instance) {
			Instance = this;
		}
	}


}
