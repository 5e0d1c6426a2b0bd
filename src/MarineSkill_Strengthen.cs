/*
 * Swaps the gun texture on this object's first material between a default texture and a
 * strengthened texture, both loaded from the marine's gun data. InitGunModel loads the two
 * textures and shows the default one. OnChangeModel(bool) switches between them on demand. Each
 * time the component is enabled, it rereads the marine's mStengthenFlag after a short delay.
 */
using UnityEngine;

/// <summary>
/// 增强组件，随着蓄力表现不同的枪械贴图
/// </summary>
public class MarineSkill_Strengthen : MonoBehaviour
{
    private PlayerSkill_Marine mMarine;
    private Material mMaterial;             //枪械材质
    private Texture2D mDefaultTex;          //默认贴图
    private Texture2D mStengthenTex;        //增强之后的贴图

    private void Awake()
    {
        mMaterial = transform.GetComponent<MeshRenderer>().materials[0];
    }

    /// <summary>
    /// 组件开启
    /// </summary>
    private void OnEnable()
    {
        // The parameterless overload runs 0.1 s later, and until InitGunModel has set mMarine it
        // does nothing.
        Invoke("OnChangeModel", 0.1f);
    }

    /// <summary>
    /// 初始化枪械贴图
    /// </summary>
    /// <param name="marine"></param>
    public void InitGunModel(PlayerSkill_Marine marine)
    {
        mMarine = marine;
        mDefaultTex = Resources.Load(marine.mGunData.mModelPath) as Texture2D;
        mStengthenTex = Resources.Load(marine.mGunData.mStrengthenModelPath) as Texture2D;
        if (null != mDefaultTex)
            mMaterial.mainTexture = mDefaultTex;
    }

    /// <summary>
    /// 改变贴图
    /// true = 增强型贴图
    /// </summary>
    /// <param name="flag"></param>
    public void OnChangeModel(bool flag)
    {
        if (flag)
            mMaterial.mainTexture = mStengthenTex;
        else
            mMaterial.mainTexture = mDefaultTex;
    }

    private void OnChangeModel()
    {
        if (null == mMarine)
            return;
        if (mMarine.mStengthenFlag)
            mMaterial.mainTexture = mStengthenTex;
        else
            mMaterial.mainTexture = mDefaultTex;
    }
}
