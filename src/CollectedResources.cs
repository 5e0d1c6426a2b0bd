/*
 * Declares three empty classes with no members; one of them is a MonoBehaviour.
 */
using UnityEngine;

public class CollectedMonsterResources
{
}
public class CollectedSceneResources
{
}
public class CollectedSkillResources : MonoBehaviour
{
}
