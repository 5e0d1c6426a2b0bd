/*
 * Holds the hand-placed reference Transforms of a battle scene and exposes the component as a
 * static instance from Awake. Start logs any missing reference, prepares an empty monster list per
 * attack point and derives the monster y range. It then moves the attack points under a new
 * AttackNode container and registers each with AttackNodeManager as a Building node.
 * InitBattleSceneNode spawns the Player under the building node, and OnDestroy drops the
 * references and clears AttackNodeManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleSceneNodeManager : MonoBehaviour
{
    private static BattleSceneNodeManager instance;
    public static BattleSceneNodeManager Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// 建筑物
    /// </summary>
    public Transform mBuildingNode;

    /// <summary>
    /// 场景Z的点
    /// </summary>
    public Transform mMaxYNode;

    /// <summary>
    /// 场景Z的点
    /// </summary>
    public Transform mMinYNode;

    /// <summary>
    /// 最小屏幕单位就是Y
    /// </summary>
    public Transform mMinScreenYNode;

    /// <summary>
    /// 创建怪物的Z节点
    /// </summary>
    public Transform mMaxMonsterMoveYNode;

    public Transform mLeftBottomBorder;
    
    /// <summary>
    /// 右上角
    /// </summary>
    public Transform mRightTopBorder;

    /// <summary>
    /// 攻击点
    /// </summary>
    public Transform mAttackDistanceNode;

    /// <summary>
    /// 上边界
    /// </summary>
    public Transform mTopRoadNode;

    /// <summary>
    /// 下边界
    /// </summary>
    public Transform mBottomRoadNode;

    /// <summary>
    /// 移动，攻击点
    /// </summary>
    public List<Transform> mAttackNodes = new List<Transform>();


    /// <summary>
    /// Keyed by index into mAttackNodes, with one empty list per entry built in Start.
    /// </summary>
    [HideInInspector]
    public Dictionary<int, List<int>> mAttackNodeMonster = new Dictionary<int,List<int>>(); 
    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Counts list slots, null entries included. AttackNodeManager divides the screen monster quota
    /// by this number.
    /// </summary>
    public int NodeCount
    {
        get
        {
            return mAttackNodes.Count;
        }
    }

    /// <summary>
    /// 随机怪物移动的范围
    /// </summary>
    public Vector2 MonsterPositionRange
    {
        set;
        get;
    }
    // Use this for initialization
    void Start ()
    {
        if (null == mBuildingNode)
        {
            Debug.LogError(" mBackground is NULL");
        }

        if (null == mMinScreenYNode)
        {
            Debug.LogError(" mMinScreenYNode is NULL");
        }

        if (null == mMaxYNode)
        {
            Debug.LogError(" mMidGround is NULL");
        }

        if (null == mMinYNode)
        {
            Debug.LogError(" mFloor is NULL");
        }

        if (null == mMaxMonsterMoveYNode)
        {
            Debug.LogError(" mMaxMonsterMoveYNode is NULL");
        }

        if (mAttackNodes.Count == 0)
        {
            Debug.LogError(" mAttackNodes is NULL");
        }
        // Clearing first means the Add below never meets an existing key, since Dictionary.Add
        // throws on duplicates.
        mAttackNodeMonster.Clear();

        for (int i = 0; i < mAttackNodes.Count; i++ )
        {
			if (null == mAttackNodes[i])
			{
				Debug.LogError(" mAttackNodes is NULL ID : " + i);
			}
            mAttackNodeMonster.Add(i, new List<int>());
        }


        // x takes mMinYNode's y and y takes mMaxYNode's y. For example, nodes at y -3 and y 1 give
        // (-3, 1).
        MonsterPositionRange = new Vector2(mMinYNode.position.y, mMaxYNode.position.y);

        GameObject node = new GameObject("AttackNode");
        if (null != node)
        {
            GameObjectHelper.AddChild(transform, node.transform, true, true);
            foreach (var item in mAttackNodes)
            {
                // Local scale is reset after reparenting, so each point keeps unit scale under the
                // container. Registering the points as Building means AttackNodeManager's
                // Pass-node cap never skips them.
                item.transform.parent = node.transform;
                item.transform.localScale = Vector3.one;
                AttackNodeManager.Instance.AddNode(item, AttackNode.eAttackNodeType.Building);
            }
        }
    }

    /// <summary>
    /// @notice 角色放到场景中去了，动画，图片等都是相对角色做调整
    /// </summary>
    public void InitBattleSceneNode(string path)
    {
		GameObject model = new GameObject();
		GameObjectHelper.AddChild(mBuildingNode, model.transform, true, true);
		// The player is built only if a Player component was obtained on the new object.
		Player player = GameObjectHelper.MakeComponentOnObject<Player>(model);
		if (null != player)
		{
            player.CreatePlayer();
		}
    }

    void OnDestroy()
    {
        instance = null;
        mBuildingNode = null;

        mMaxYNode = null;
        mMinYNode = null;
        
        mAttackNodes.Clear();
        // Clear empties the shared node list and drops the singleton, so a later Start registers
        // into a fresh manager.
        AttackNodeManager.Instance.Clear();

        mMinScreenYNode = null;

        mMaxMonsterMoveYNode = null;
    }
};
