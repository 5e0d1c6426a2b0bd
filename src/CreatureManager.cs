/*
 * Keeps one scene-wide registry of creature instances, their shadow and prop objects, and
 * per-metaID pools of pre-created creatures. The singleton is created on first access to Instance,
 * which finds or makes the root object and adds this component; Awake then builds the player and
 * monster child nodes. AddCreature hands out instance IDs and parents creatures by camp.
 * RemoveCreature only queues a creature and counts the kill, and LateUpdate later drops it from
 * the map and destroys it. Clear empties every collection and destroys the root, so the next
 * Instance access builds a fresh manager.
 */
using UnityEngine;
using System.Collections.Generic;

public class CreatureManager : MonoBehaviour {
    #region class member
    
    /// <summary>
    /// Camp-1 creatures get IDs and parents but are never stored here, so every Find method and
    /// RemoveCreature skips them.
    /// </summary>
    private Dictionary<int, ICreature> mCreatureMap = new Dictionary<int, ICreature>();
    /// <summary>
    /// Queue of creatures waiting to be destroyed in LateUpdate, so removal happens after the
    /// frame's other updates have run.
    /// </summary>
    private List<ICreature> mRemoveCreatureList = new List<ICreature>();
    
    private Dictionary<int, GameObject> mShadowMap = new Dictionary<int, GameObject>();
    private Dictionary<int, GameObject> mPropsMap = new Dictionary<int, GameObject>();
    public const string GAME_OBJECT_CREATURE_ROOT = "CreatureNode";
    public const string GAME_OBJECT_PLAYER_ROOT = "PlayerNode";
    public const string GAME_OBJECT_MONSTER_ROOT = "MonsterNode";
    [HideInInspector]
    public Transform mPlayerNode;
    [HideInInspector]
    public Transform mMonsterNode;
    /// <summary>
    /// One pool manager per metaID, filled by PropareCreature.
    /// </summary>
    private Dictionary<int, MB_CreatureManager> mMetaCreatureMap = new Dictionary<int, MB_CreatureManager>() ;
    private int mMaxInstance = 0;
    private static CreatureManager mInstance = null;

    /// <summary>
    /// Instance IDs already counted as killed, so repeated RemoveCreature calls for one creature
    /// raise the kill count only once.
    /// </summary>
    private List<int> mDeadIDList = new List<int>();
    #endregion
    #region manager life
    public static CreatureManager Instance
    {
        get
        {
            if (null == mInstance)
            {
                Create();
            }
            return mInstance;
        }
    }
    public static void Create()
    {
        GameObject objRoot = CreateCreatureRoot();
        if (null == objRoot)
        {
            return;
        }
        // Adding the component runs Awake straight away, which creates the child nodes and resets
        // the ID counter.
        mInstance = (GameObjectHelper.MakeComponentOnObject<CreatureManager>(objRoot));
    }
    private static GameObject CreateCreatureRoot()
    {
        GameObject rootObj = GameObject.Find(GAME_OBJECT_CREATURE_ROOT);
        if ((null == rootObj))
        {
            rootObj = new GameObject(GAME_OBJECT_CREATURE_ROOT);
        }
        return rootObj;
    }
    private Transform MakeNodeInChild(string name, Transform nodeParent)
    {
        // An existing child with this name is reused, so a root found in the scene does not get
        // duplicate nodes.
        Transform tansNode = nodeParent.FindChild(name);
        if (null != tansNode)
        {
            return tansNode;
        }
        tansNode = new GameObject(name).transform;
        GameObjectHelper.AddChild(nodeParent, tansNode, true, true);
        return tansNode;
    }
    public void Init()
    {
        mMaxInstance = 0;
    }
    void Awake()
    {
        mPlayerNode = MakeNodeInChild(GAME_OBJECT_PLAYER_ROOT, transform);
        mMonsterNode = MakeNodeInChild(GAME_OBJECT_MONSTER_ROOT, transform);
        
        // Keeps the manager's GameObject alive across scene loads; only Clear or an explicit
        // destroy removes it.
        DontDestroyOnLoad(this);
        Init();
    }
    void OnDestroy()
    {
        mPlayerNode = null;
        mMonsterNode = null;
        // Clearing the static reference lets the next Instance access build a new manager.
        mInstance = null;
    }
    public int GetMaxInstanceID()
    {
        // Pre-increment makes IDs start at 1 after Init: 1, 2, 3 and so on; IDs are not reused
        // unless Init runs again.
        return (++mMaxInstance);
    }
    public Transform GetNodeByCreatureType(int camp)
    {
        // Camp 2 goes under MonsterNode, camp 1 under PlayerNode, and any other camp directly
        // under the root.
        switch (camp)
        {
            case 2:
                return mMonsterNode;
            case 1:
                return mPlayerNode;
            default:
                return transform;
        }
    }
    public Dictionary<int, ICreature> CreatureMap
    {
        get { return mCreatureMap; }
    }

    public void PropareCreature(int metaID, int count, VoidDelegate creatureCallBack)
    {
        // Each metaID may be prepared only once; a second call logs an error and leaves the
        // existing pool unchanged.
        if (mMetaCreatureMap.ContainsKey(metaID))
        {
            Debug.LogError(" this metaID has been created : " + metaID);
            return;
        }
        MB_CreatureManager metaCreature = GameObjectHelper.Create<MB_CreatureManager>();
        metaCreature.Init(metaID, count, creatureCallBack);
        mMetaCreatureMap.Add(metaID, metaCreature);
        GameObjectHelper.AddChild(this.transform, metaCreature.transform, true, false);
    }
    public MB_CreatureObjectList PopFreeCreature(int metaID)
    {
        // Returns null for a metaID that was never prepared.
        if (mMetaCreatureMap.ContainsKey(metaID))
        {
            return mMetaCreatureMap[metaID].PopCreature();
        }
        return null;
    }
    public int Count
    {
        get { return mCreatureMap.Count; }
    }
    #endregion
    #region update
    void LateUpdate()
    {
		// Each queued creature is removed from the map by its instance ID, its GameObject is
		// destroyed and it is taken out of the queue.
		for (int i = 0; i < mRemoveCreatureList.Count; ++i) {
			if (null != mRemoveCreatureList [i]) {
				mCreatureMap.Remove(mRemoveCreatureList[i].InstanceID);
				Destroy(mRemoveCreatureList [i].gameObject);
				mRemoveCreatureList.Remove (mRemoveCreatureList [i]);
			}
		}
    }
    #endregion
    #region private

    private void RemoveCreature(int metaID, GameObject obj)
    {
        if (mMetaCreatureMap.ContainsKey(metaID))
        {
            mMetaCreatureMap[metaID].RemoveCreature(obj);
        }
    }
    #endregion
    #region public instance function

    public void AddCreature(ICreature creature)
    {
        // The ID is assigned before parenting and registration, so the map key always matches
        // creature.InstanceID.
        creature.InstanceID = GetMaxInstanceID();
        creature.transform.parent = GetNodeByCreatureType(creature.Camp);
        if (1 != creature.Camp)
        {
            mCreatureMap.Add(creature.InstanceID, creature);
        }
    }
    public void AddShadow(ICreature creature,Vector3 vec)
    {
        // Shadows are only made for creatures outside camp 1.
        if (null == creature || 1 == creature.Camp)
        {
            return;
        }
        GameObject go = GameObjectHelper.InstantiatePrefab("Effect/shadow");
        if (null == go)
        {
            Debug.LogError("Fail to Load Shadow ");
            return;
        }
        // The shadow is parented to the creature's camp node rather than the creature, so it does
        // not follow the creature and must be moved with UpdateShadowPosition.
        GameObjectHelper.AddChild(creature.transform.parent, go.transform, true, true);
        go.transform.position = vec;
        GlobalUIManager.Instance.SetParticleSize(go, creature.GetCreatureSize().x, true);
        // Only the first shadow per instance ID is recorded, so FindShadow and RemoveShadow act on
        // that one.
        if (!mShadowMap.ContainsKey(creature.InstanceID))
        {
            mShadowMap.Add(creature.InstanceID, go);
        }
    }
    public void AddProps(ICreature creature, string prefab)
    {
        if (null == creature || 1 == creature.Camp)
        {
            return;
        }
        GameObject go = GameObjectHelper.InstantiatePrefab(prefab);
        if (null == go)
        {
            Debug.LogError("Fail to Load props prefab");
            return;
        }
        GameObjectHelper.AddChild(creature.transform.parent, go.transform, true, true);
        // The prop is scaled by the creature's appearance magnification, for example 1.5 gives a
        // scale of (1.5, 1.5, 1.5), and turned 180 degrees about Y.
        go.transform.localScale = Vector3.one * creature.mMonsterAppearanceMetaData.mMagnification;
        go.transform.localRotation = Quaternion.Euler(0, -180, 0);

        if (!mPropsMap.ContainsKey(creature.InstanceID))
        {
            mPropsMap.Add(creature.InstanceID, go);
        }
    }

    public void RemoveCreature(ICreature creature)
    {
        if (null == mCreatureMap)
        {
            return;
        }
        if (null == creature)
        {
            return;
        }
        // Order matters: the dead-ID check stops double counting, and the map check rejects camp-1
        // and unknown creatures before anything is queued.
        if (mDeadIDList.Contains(creature.InstanceID))
        {
            return;
        }
        if (!mCreatureMap.ContainsKey(creature.InstanceID))
        {
            return;
        }
        mRemoveCreatureList.Add(creature);
        Debug.Log(creature.name + " , " +BattleScene.Instance.mKilledMonsterCount);
        // The kill count rises once per creature that reaches the queue, and the battle scene's
        // monster display is refreshed after it.
        BattleScene.Instance.mKilledMonsterCount += 1;
        BattleScene.Instance.SetMonsterCount();
        mDeadIDList.Add(creature.InstanceID);
    }
    public ICreature FindCreature(int instanceID)
    {
        foreach (KeyValuePair<int, ICreature> kvp in mCreatureMap)
        {
            if (kvp.Key == instanceID)
            {
                return kvp.Value;
            }
        }
        return null;
    }
    public List<ICreature> FindCreaturesBySex(int camp, int sex)
    {
        // Only enemies of the given camp are searched, then filtered by Sex.
        List<ICreature> myEnemys = FindEnemys(camp);
        List<ICreature> enemys = new List<ICreature>();
        foreach (ICreature enemy in myEnemys)
        {
            if (enemy.Sex == sex)
            {
                enemys.Add(enemy);
            }
        }
        return enemys;
    }
    public List<ICreature> FindCreaturesByMetaID(int metaID)
    {
        
        List<ICreature> creatures = new List<ICreature>();
        foreach (KeyValuePair<int, ICreature> kvp in mCreatureMap)
        {
            if (kvp.Value.mCreatureMetaData.mID == metaID)
            {
                creatures.Add(kvp.Value);
            }
        }
        return creatures;
    }
    public List<ICreature> FindCreatureByCamp(int camp)
    {
        List<ICreature> creatures = new List<ICreature>();
        foreach (KeyValuePair<int, ICreature> kvp in mCreatureMap)
        {
            if (kvp.Value.Camp == camp)
            {
                creatures.Add(kvp.Value);
            }
        }
        return creatures;
    }
    public List<ICreature> FindEnemys(int camp)
    {
        // A creature is an enemy if its camp is in the list CampManager returns for the given
        // camp.
        List<int> enemyCamps = CampManager.GetEnemyCamp(camp);
        List<ICreature> enemys = new List<ICreature>();
        foreach (KeyValuePair<int, ICreature> kvp in mCreatureMap)
        {
            if (enemyCamps.Contains(kvp.Value.Camp))
            {
                enemys.Add(kvp.Value);
            }
        }
        return enemys;
    }

    public GameObject FindShadow(int instanceID)
    {
        foreach (KeyValuePair<int, GameObject> kvp in mShadowMap)
        {
            if (kvp.Key == instanceID)
            {
                return kvp.Value;
            }
        }
        return null;
    }
    public void RemoveShadow(ICreature creature)
    {
        if (null == creature)
        {
            return;
        }
        if (!mShadowMap.ContainsKey(creature.InstanceID))
        {
            return;
        }
        // The GameObject is destroyed before its entry is dropped, so no shadow stays in the scene
        // without a map entry.
        Destroy(mShadowMap[creature.InstanceID]);
        mShadowMap.Remove(creature.InstanceID);
    }
    public void UpdateShadowPosition(ICreature creature, Vector3 vec)
    {
        if (null == creature)
        {
            return;
        }
        GameObject go = FindShadow(creature.InstanceID);
        if (null == go)
        {
            return;
        }
        // Only x and y follow the given position; the shadow keeps its own z.
        go.transform.position =new Vector3(vec.x,vec.y,go.transform.position.z);
    }
    public void SetShadowHide(ICreature creature,bool bHide)
    {
        if (null == creature)
        {
            return;
        }
        GameObject go = FindShadow(creature.InstanceID);
        if (null == go)
        {
            return;
        }
        // The flag goes straight to SetActive, so passing true makes the shadow visible.
        go.SetActive(bHide);
    }


	public GameObject FindProps(int instanceID)
	{
		foreach (KeyValuePair<int, GameObject> kvp in mPropsMap)
		{
			if (kvp.Key == instanceID)
			{
				return kvp.Value;
			}
		}
		return null;
	}
	public void RemoveProps(ICreature creature)
	{
		if (null == creature)
		{
			return;
		}
		if (!mPropsMap.ContainsKey(creature.InstanceID))
		{
			return;
		}
		Destroy(mPropsMap[creature.InstanceID]);
		mPropsMap.Remove(creature.InstanceID);
	}
	
	public void UpdatePropsPosition(ICreature creature, Vector3 vec,bool island)
	{
		// When island is true the prop is left where it is.
		if (null == creature || island)
		{
			return;
		}
		GameObject go = FindProps(creature.InstanceID);
		if (null == go)
		{
			return;
		}
		go.transform.position = vec;
	}
	public void SetPropsHide(ICreature creature,bool bHide)
	{
		if (null == creature)
		{
			return;
		}
		GameObject go = FindProps(creature.InstanceID);
		if (null == go)
		{
			return;
		}
		// As with shadows, true makes the prop active.
		go.SetActive(bHide);
	}

    public void Clear()
    {
        foreach (MB_CreatureManager c in mMetaCreatureMap.Values)
        {
            // Each pool is told to remove its creatures before the pool map is emptied.
            c.Remove();
        }
        mMetaCreatureMap.Clear();
        mCreatureMap.Clear();
        mRemoveCreatureList.Clear();
        mShadowMap.Clear();
        mPropsMap.Clear();
        mDeadIDList.Clear();
        // Destroying the root triggers OnDestroy, which clears the static instance.
        Destroy(this.gameObject);
    }
    #endregion
}
