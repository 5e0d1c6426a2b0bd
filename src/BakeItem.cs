using UnityEngine;

/// <summary>
/// Marker component; it goes on the root of an item to bake, not on its children.
/// </summary>
public class BakeItem : MonoBehaviour {
	// put this script to target bake item, not children
}
