/*
 * Builds a battle scene's visual layers under mSceneNode from scene metadata, then has
 * BattleSceneNodeManager create the player. Start scales mSceneNode by PixelConversionMeter times
 * 1.2.
 */
using UnityEngine;

public class SceneResourcesManager : MonoBehaviour
{
    private static SceneResourcesManager instance;
    public static SceneResourcesManager Instance
    {
        get
        {
            return instance;
        }
    }

    public Transform mSceneNode;
    void Awake ()
    {
        instance = this;
    }

    void Start()
    {
        if (null == mSceneNode)
        {
            Debug.LogError(" mSceneNode is NULL");
        }
        mSceneNode.localScale = Vector3.one * Define.PixelConversionMeter * 1.2f;
    }

    public void SetSceneInfo(SceneMetaData metaData)
    {
        if (null == metaData)
        {
            Debug.LogError(" MetaData is NULL");
            return;
        }

        // Each layer is optional and is skipped on a null or empty path. Background, scenery,
        // ground and prospect are offset along -z by 25, 20, 15 and 10 units respectively, which
        // gives each layer its own depth.
        string path = metaData.RandomBackground();
        if(!string.IsNullOrEmpty(path))
        {
            GameObject background = GameObjectHelper.InstantiatePrefab(path);
            GameObjectHelper.AddChild(mSceneNode, background.transform, false, true);
            background.transform.localPosition += Vector3.back * 25f;
        }

        path =  metaData.RandomScenery();
        if (!string.IsNullOrEmpty(path))
        {
            GameObject scenery = GameObjectHelper.InstantiatePrefab(path);
            GameObjectHelper.AddChild(mSceneNode, scenery.transform, false, true);
            scenery.transform.localPosition += Vector3.back * 20f;
        }
        
        if (!string.IsNullOrEmpty(metaData.mGround))
        {
            GameObject ground = GameObjectHelper.InstantiatePrefab(metaData.mGround);
            GameObjectHelper.AddChild(mSceneNode, ground.transform, false, true);
            ground.transform.localPosition += Vector3.back * 15f;
        }

        path =  metaData.RandomProspect();
        
        if (!string.IsNullOrEmpty(path))
        {

            GameObject building = GameObjectHelper.InstantiatePrefab(path);

            GameObjectHelper.AddChild(mSceneNode, building.transform, false, true);

            building.transform.localPosition += Vector3.back * 10f;
        }

        // Needs BattleSceneNodeManager.Instance to be set by this point.
        BattleSceneNodeManager.Instance.InitBattleSceneNode(metaData.mBuildModeling);
    }

    void OnDestroy()
    {
        mSceneNode = null;
        instance = null;
    }
};
