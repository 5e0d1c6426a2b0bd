using UnityEngine;

/// <summary>
/// Sits on an effect object and destroys it when its lifetime has run out. Destroying this
/// component first keeps the object (UIViralItem does so once the item is clicked).
/// </summary>
public class AutoRemoveEffect : MonoBehaviour
{
    /// <summary>
    /// Seconds the effect lives; set on the effect's prefab.
    /// </summary>
    public float mLifeTime = 2f;

    private float mTime = 0f;

    void Update()
    {
        mTime += Time.deltaTime;
        if (mTime >= mLifeTime)
        {
            CheckRemove();
        }
    }

    /// <summary>
    /// Removes the effect now.
    /// </summary>
    public void CheckRemove()
    {
        Destroy(gameObject);
    }
}
