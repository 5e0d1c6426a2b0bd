/*
 * Combines the monsters of one creature type into a single skinned mesh with a shared texture
 * atlas, using the Mesh Baker library. Each type gets one node, named after its meta ID, under the
 * MonsterPool. AddMonster parents monsters there, Bake atlases all of their renderers and builds
 * the combined mesh, and PopMonster hands one back by detaching it. After baking, LateUpdate parks
 * inactive monsters at the pool's rest position, and the combined mesh's parent gets a
 * CreatureBakerManager. ClearBaker, which also runs on destroy, removes the mesh and destroys that
 * parent.
 */
using System.Collections.Generic;
using UnityEngine;
using DigitalOpus.MB.Core;

[RequireComponent( typeof(MB3_MeshBaker) )]
[RequireComponent( typeof(MB3_TextureBaker) )]
public class CreatureBaker : MonoBehaviour 
{
	/// <summary>
	/// All takes every monster; Visible and Invisible select monsters whose activeSelf is true or
	/// false.
	/// </summary>
	public enum VISIBLE_TYPE
	{
		All = 0,
		Invisible,
		Visible 
	};

	private MB3_MeshBaker mMeshBaker;
	private MB3_TextureBaker mTexBaker;

	/// <summary>
	/// Set by Bake and cleared by ClearBaker. LateUpdate only does its work while this is true.
	/// </summary>
	private bool mBaked = false;

	private List<GameObject> mBakedMonsters = new List<GameObject>();
	public void AddMonster(GameObject m)
	{
		mBakedMonsters.Add (m);
        // Parenting the monster under this node lets PopMonster find it again through
        // GetComponentsInChildren.
        m.transform.parent = transform;
	}

	#region GetCreatureBaker
    /// <summary>
    /// Meta ID 1001 gives CreatureBaker_1001. FindBakerNode searches the pool's children for that
    /// name and takes the first hit, so one node serves each meta ID.
    /// </summary>
    private static string MakeBakerName(int creatureMetaID)
    {
        return string.Format("CreatureBaker_{0}", creatureMetaID);
    }

    private static GameObject FindBakerNode(MonsterPool pool, int creatureMetaID)
    {
        string bakerName = MakeBakerName(creatureMetaID);
        var foundChildren = GameObjectHelper.FindObjectsInChildren(pool.gameObject, bakerName);
        if (foundChildren.Count < 1)
        {
            return null;
        }
        return foundChildren[0];
    }

    private static GameObject CreateBakeNode(MonsterPool pool, int creatureMetaID)
    {
        string bakerName = MakeBakerName(creatureMetaID);
        GameObject go = new GameObject(bakerName);
        go.transform.parent = pool.transform;
        go.transform.position = Vector3.zero;

        return go;
    }

    private static GameObject GetOrCreateBakeNode(MonsterPool pool, int creatureMetaID)
    {
        GameObject go = FindBakerNode(pool, creatureMetaID);
        if (null != go)
        {
            return go;
        }
        return CreateBakeNode(pool, creatureMetaID);
    }

    public static CreatureBaker GetCreatureBaker(MonsterPool pool, int creatureMetaID)
    {
        // Returns null when no pool is given. Otherwise the named node is reused or created, and
        // its CreatureBaker is returned.
        if (null == pool)
        {
            return null;
        }

        GameObject go = GetOrCreateBakeNode(pool, creatureMetaID);
        if (null == go)
        {
            return null;
        }

        CreatureBaker baker = GameObjectHelper.MakeComponentOnObject<CreatureBaker>(go);

        return baker;
    }
	#endregion


	#region Categories of game objects
	private List<GameObject> CollectRenderObjectsFromMonsters(List<GameObject> monsters)
	{
		var retList = new List<GameObject>();

        foreach (var m in monsters) 
		{
            // Skips null or destroyed entries, then adds the GameObject of every Renderer found in
            // the monster and its children, so one monster can contribute several objects.
            if (null == m)
            {
                continue;
            }

            var foundRenderers = m.GetComponentsInChildren<Renderer>();

			foreach (var childRenderer in foundRenderers)
			{
				retList.Add (childRenderer.gameObject);
			}
		}
		return retList;
	}

    private List<GameObject> GetRenderObjectsFromBakedMonsters()
	{
		var retList = new List<GameObject>();

		var monsters = mBakedMonsters;
		var rogs = CollectRenderObjectsFromMonsters(monsters);
		return retList;
	}
	#endregion

	#region Determine status of baked monsters (each game object)
	private bool IsMonsterEnable(GameObject m)
	{
        return m.activeSelf;
	}
	
	private List<GameObject> GetBakedMonsters(VISIBLE_TYPE visibleType)
	{
		var retMonsters = new List<GameObject>();

        if (VISIBLE_TYPE.All == visibleType)
        {
		    // Returns a copy of the whole list, so callers can't alter mBakedMonsters through it.
		    retMonsters.AddRange(mBakedMonsters);
            return retMonsters;
        }

		foreach (var monster in mBakedMonsters) 
		{
			bool monsterCurrentlyEnable = IsMonsterEnable(monster);
			// Invisible makes needEnable false, so only monsters whose activeSelf is false are
			// kept.
			bool needEnable = visibleType == VISIBLE_TYPE.Visible;
			if (monsterCurrentlyEnable == needEnable)
			{
				retMonsters.Add (monster);
			}
		}
		return retMonsters;
	}
	#endregion

    private List<GameObject> GetRenderGameObjectsByMonsterVisibility(VISIBLE_TYPE visibleType)
	{
		var monsters = GetBakedMonsters(visibleType);
		return CollectRenderObjectsFromMonsters(monsters);
	}

	private void UpdateMonsterVisibilityInCommintation()
	{
	}

    public void Awake()
    {
          mTexBaker = GameObjectHelper.MakeComponentOnObject<MB3_TextureBaker>(gameObject);
          mMeshBaker = GameObjectHelper.MakeComponentOnObject<MB3_MeshBaker>(gameObject);
         // The combined result is rendered as a skinned mesh.
         mMeshBaker.meshCombiner.renderType = MB_RenderType.skinnedMeshRenderer;
    }

	// Use this for initialization
    void Start()
    {
      
    }


	private void HideInvisibleMonsters()
	{
		if (!mBaked)
		{
			return;
		}

		var monsters = GetBakedMonsters(VISIBLE_TYPE.Invisible);
        var endPoint = CreatureModelPool.PosRestSpace;
		foreach (var m in monsters) 
		{
			m.transform.position = endPoint;
		}
	}

	private void ApplyChangesForMeshBaker()
	{
		if (!mBaked)
		{
			return;
		}
	}

	// Update is called once per frame
    void Update()
    {

    }

	void LateUpdate()
	{
		HideInvisibleMonsters();

		ApplyChangesForMeshBaker ();
	}

	#region Monster object pool 
	public Monster PopMonster()
	{
		// Any Monster under this node counts, baked or not. It is detached and removed from
		// mBakedMonsters.
		var monsters = GetComponentsInChildren<Monster>();
		if (null == monsters || monsters.Length < 1)
		{
           	return null;
		}

		var monster = monsters[0];
        monster.transform.parent = null;
		mBakedMonsters.Remove (monster.gameObject);
		return monster;
	}

	public void MakesureBakedMonstersAlwaysAnimate()
	{
		foreach (var m in mBakedMonsters) 
		{
			var anim = m.GetComponent<Animator>();
			// Every baked monster needs an Animator here. AlwaysAnimate keeps it updating whether
			// or not its own renderers are visible.
			anim.cullingMode = AnimatorCullingMode.AlwaysAnimate;		
		}
	}
	#endregion


	private void ClearBakedMonsters()
	{
		mBakedMonsters.Clear ();
	}

    public void Bake()
    {
        float bakingStart = Time.realtimeSinceStartup;

        MakesureBakedMonstersAlwaysAnimate();

        List<GameObject> rogs = GetRenderGameObjectsByMonsterVisibility(VISIBLE_TYPE.All);
        // A fresh atlas result and material are made for each bake. The atlases must exist before
        // the mesh baker takes textureBakeResults and the same objsToMesh list.
        mTexBaker.textureBakeResults = ScriptableObject.CreateInstance<MB2_TextureBakeResults>();
        mTexBaker.resultMaterial = new Material(Shader.Find("Transparent/Texture_Z"));
        mTexBaker.objsToMesh = rogs;

        mTexBaker.CreateAtlases();

        mMeshBaker.ClearMesh();
        mMeshBaker.textureBakeResults = mTexBaker.textureBakeResults;
        mMeshBaker.AddDeleteGameObjects(mTexBaker.objsToMesh.ToArray(), null, true);
        mMeshBaker.Apply();

        float bakingTime = Time.realtimeSinceStartup - bakingStart;

        Debug.Log(string.Format("=> Bake Creatures for {0} cost {1} seconds", name, bakingTime));

        mBaked = true;
        // The combined renderer's parent gets a CreatureBakerManager, which moves it under the
        // MonsterPool and to the main camera every frame.
        var parent = mMeshBaker.meshCombiner.targetRenderer.transform.parent;
        if (null != parent)
        {
            GameObjectHelper.MakeComponentOnObject<CreatureBakerManager>(parent.gameObject);
        }
    }

    public void ClearBaker()
    {
		mMeshBaker.ClearMesh ();
		mMeshBaker.DestroyMesh ();

        mBaked = false;

        // Destroying this parent also destroys the combined renderer beneath it.
        var parent = mMeshBaker.meshCombiner.targetRenderer.transform.parent;
        if (null != parent)
        {
            Destroy(parent.gameObject);
        }
    }

    void OnDestroy()
    {
        ClearBaker();
        ClearBakedMonsters();
    }
};
