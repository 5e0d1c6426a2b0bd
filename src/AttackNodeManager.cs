/*
 * Keeps a shared list of attack nodes, each wrapping a Transform, and re-sorts it by descending x
 * on every add. Players ask for the horizontally nearest node. Monsters ask for the nearest node
 * with room, lock it through OnLockedNode and free it through OnReleaseNodeLocked, which also
 * resets the creature's AI and state. Clear empties the list and drops the singleton, so the next
 * Instance access builds a fresh manager.
 */
using UnityEngine;
using System.Collections.Generic;

public class AttackNodeManager
{
    public AttackNodeManager()
    {

    }

    private static AttackNodeManager instance = new AttackNodeManager();

    public static AttackNodeManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new AttackNodeManager();
            }
            return instance;
        }
    }

    private int mMaxInstance;

    /// <summary>
    /// Each read increments the counter, so the first read after construction or Clear yields 1 and
    /// the next yields 2.
    /// </summary>
    public int MaxInstanceID
    {
        get
        {
            return ++mMaxInstance;
        }
    }
    private List<AttackNode> mAttackNodeList = new List<AttackNode>();

    public int AddNode(Transform node, AttackNode.eAttackNodeType nodeType)
    {
        return AddNode(new AttackNode(node, nodeType));
    }

    /// <summary>
    /// The id is matched to a node's instance ID. The new transform takes over the old one's parent.
    /// </summary>
    public void UpdateNodeTransform(int id , Transform node)
    {
        AttackNode attackNode = GetNode(id);
        if (attackNode == null)
        {
            Debug.LogError("attack node count is " + mAttackNodeList.Count + " , id is " + id);
            return;
        }
        // The replacement goes under the old transform's parent. The list is not re-sorted, so the
        // order still follows the old transform's x.
        node.parent = attackNode.mTransform.parent;
        attackNode.mTransform = node;
    }

    int AddNode(AttackNode node)
    {
        mAttackNodeList.Add(node);
        mAttackNodeList.Sort(SortNode);
        return node.mInstanceID;
    }

    public bool RemoveNode(Transform trans, AttackNode.eAttackNodeType nodeType)
    {
		foreach (var item in mAttackNodeList) 
		{
			if (item.mTransform == trans) 
			{
                // The loop runs backwards because OnReleaseNodeLocked removes entries from this
                // lock list. Returning right after Remove ends the foreach before the changed node
                // list is enumerated again.
                for (int i = item.mLockedMonsterID.Count - 1; i >= 0; i--)
                {
                    OnReleaseNodeLocked(item.mInstanceID, item.mLockedMonsterID[i]);
                }
				mAttackNodeList.Remove(item);
				return true;
			}
		}
        return false;
    }

    public AttackNode GetNode(int instanceID)
    {
        foreach (var item in mAttackNodeList)
        {
            if (item.mInstanceID == instanceID)
            {
                return item;
            }
        }
        return null;
    }

    public int SortNode(AttackNode node1 , AttackNode node2)
    {
        Vector3 pos1 = node1.mTransform.position;
        // Returns 1 when node1 lies left of node2, so larger x sorts first: nodes at x 2 and 5 end
        // up ordered 5, 2.
        if (pos1.x < node2.mTransform.position.x)
        {
            return 1;
        }
        return -1;
    }

    /// <summary>
    /// （玩家）获得距离自己最近的挑战点
    /// </summary>
    public AttackNode GetNearestNode(ICreature creature)
    {
        // -1 marks that no node has been taken yet. Only x distance counts, and strict less-than
        // keeps the earlier node on ties. For example, a creature at x 2 with nodes at 5 and -1
        // (both 3 away) gets the node at 5, because it sorts first. Returns null on an empty list.
        float currentDis = -1;
        float side = creature.mTransform.position.x;

        AttackNode attackNode = null;
        foreach (var item in mAttackNodeList)
        {
            float distance = Mathf.Abs(item.mTransform.position.x - side);
            if (currentDis == -1 || distance < currentDis)
            {
                attackNode = item;
                currentDis = distance;
            }
        }
        return attackNode;
    }

    /// <summary>
    /// （怪物）获得距离自己最近的可用挑战点
    /// </summary>
    public AttackNode GetNearestAttackNode(ICreature creature)
    {
        float currentDis = -1;
        float side = creature.mTransform.position.x;

        AttackNode attackNode = null;
        foreach (var item in mAttackNodeList)
        {
            // Only full Pass nodes are skipped. Other node types are returned however many
            // monsters have locked them, and null comes back when every node is skipped.
            if ((item.mAttackNodeType == AttackNode.eAttackNodeType.Pass) 
                && (item.mLockedMonsterID.Count >= MaxMonsterCountInAttackNode))
            {
                continue;
            }

            float distance = Mathf.Abs(item.mTransform.position.x - side);
            if (currentDis == -1 || distance < currentDis)
            {
                attackNode = item;
                currentDis = distance;
            }
        }
        return attackNode;
    }

    public void OnLockedNode(int nodeID, int creatureID)
    {
        AttackNode node = GetNode(nodeID);
        if (node == null)
        {
            Debug.LogError("Fail to Find Node ByID : " + nodeID);
            return;
        }
        // Dead IDs are pruned from every node first, so they don't count toward the cap. An ID
        // that is already present is not added twice.
        ClearDeadNode();
        if (!node.mLockedMonsterID.Contains(creatureID))
        {
            node.mLockedMonsterID.Add(creatureID);
        }
    }

    public void ClearDeadNode()
    {
        for (int i = 0; i < mAttackNodeList.Count; i++)
        {
            mAttackNodeList[i].ClearDeadMonsterID();
        }
    }

	public int MaxMonsterCountInAttackNode
	{
		get {
            // With fewer than two attack points, one node takes the whole screen quota. Otherwise
            // the quota is split and rounded up: 10 monsters over 3 points gives ceil(3.33) = 4.
            if (BattleSceneNodeManager.Instance.NodeCount < 2)
            {
                return GameConfig.ScreenMonsterNumber;
            }

            return Mathf.CeilToInt((float)GameConfig.ScreenMonsterNumber / (float)BattleSceneNodeManager.Instance.NodeCount);
	    }
	}

	/// <summary>
	/// 怪物释放占位的时候必须发送这个消息
	/// </summary>
    public void OnReleaseNodeLocked(int nodeID, int creatureID)
    {
        AttackNode node = GetNode(nodeID);
        if (node == null)
        {
            Debug.LogWarning("Fail to Find Node ByID : " + nodeID);
            return;
        }
        if (node.mLockedMonsterID.Contains(creatureID))
        {
            node.mLockedMonsterID.Remove(creatureID);
            ICreature creature = CreatureManager.Instance.FindCreature(creatureID);
            if (null != creature)
            {
                creature.ResetAI();
                creature.ResetState();
            }      
        }
    }

    public void Clear()
    {
        instance = null;
        mAttackNodeList.Clear();
        mMaxInstance = 0;
    }
};
