using UnityEngine;

/// <summary>
/// Marks an item of a scroll view.
/// </summary>
public class UIScrollItemID : MonoBehaviour
{
}
