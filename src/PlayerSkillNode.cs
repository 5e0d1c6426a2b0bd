/*
 * Keeps a scene object named SkillNode, found or created by Create, with this component reachable
 * through the static mInstance. Create parents the object under BattleSceneManager at local z
 * -500. mTransform stays null until Start runs, and mInstance is cleared on destroy.
 */
using UnityEngine;

public class PlayerSkillNode : MonoBehaviour
{
    public const string GAME_OBJECT_SKILL_ROOT = "SkillNode";
    public static PlayerSkillNode mInstance = null;

    public Transform mTransform;

    private static GameObject CreateSkillRoot()
    {
        GameObject skillRoot = GameObject.Find(GAME_OBJECT_SKILL_ROOT);
        if (null == skillRoot)
        {
            skillRoot = new GameObject(GAME_OBJECT_SKILL_ROOT);
        }
        return skillRoot;
    }

    public static void Create()
    {
        GameObject skillRoot = CreateSkillRoot();
        if (null == skillRoot)
        {
            return;
        }
        mInstance = GameObjectHelper.MakeComponentOnObject<PlayerSkillNode>(skillRoot);
        GameObjectHelper.AddChild(BattleSceneManager.Instance.transform, skillRoot.transform, true, true);
        skillRoot.transform.localPosition = new Vector3(0, 0, -500);
    }

    void Start()
    {
        mTransform = transform;
    }

    void Update()
    {
    }
    void OnDestroy()
    {
        mInstance = null;
    }
}
