/*
 * Holds a skill slot's category, index and skill ID for UI items.
 */
using UnityEngine;

public class BaseSkillItem : MonoBehaviour
{
    [HideInInspector]
    public eEquipSkillType mSkillType;
    [HideInInspector]
    public int mIndex = -1;
    [HideInInspector]
    public int mSkillID = -1;
}
