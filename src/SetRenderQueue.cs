/*
 * In Awake, sets each material's render queue from m_queues, pairing them by index and stopping at
 * the shorter array. Unlisted materials keep their own queue.
 */
using UnityEngine;

[AddComponentMenu("Rendering/SetRenderQueue")]
public class SetRenderQueue : MonoBehaviour {
	[SerializeField]
	protected int[] m_queues = new int[]{3200};

	protected void Awake () {
		var materials = GetComponent<Renderer>().materials;
		for (var i = 0; i < materials.Length && i < m_queues.Length; ++i) {
			materials[i].renderQueue = m_queues[i];
		}
	}
}
