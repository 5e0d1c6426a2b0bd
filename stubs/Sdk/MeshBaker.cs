// Stand-in for the MeshBaker plugin (MB3_MeshBaker, MB3_TextureBaker, MB2_TextureBakeResults), with the
// enums of src/DigitalOpus/MB/Core/Def_MeshBaker.cs, as src/CreatureBaker.cs calls it. Plain: no atlas is
// packed and no mesh is merged; the bakers hold what they are given, the combined mesh's object list is
// kept for real, and the combined renderer is a real object (a child of its own result object).
using System.Collections.Generic;
using DigitalOpus.MB.Core;
using UnityEngine;

/// <summary>What a texture bake produced: the material that draws the atlas.</summary>
public class MB2_TextureBakeResults : ScriptableObject
{
    internal Material resultMaterial;
}

public class MB3_TextureBaker : MonoBehaviour
{
    public MB2_TextureBakeResults textureBakeResults;
    public Material resultMaterial;
    public List<GameObject> objsToMesh = new List<GameObject>();

    /// <summary>No atlas is packed: the result material is the one to draw the baked objects with.</summary>
    public void CreateAtlases()
    {
        if (textureBakeResults == null)
        {
            Debug.LogError("MB3_TextureBaker: no textureBakeResults to bake into");
            return;
        }
        textureBakeResults.resultMaterial = resultMaterial;
    }
}

namespace DigitalOpus.MB.Core
{
    /// <summary>Holds the combined mesh: the source objects in it and the renderer that draws it.</summary>
    public class MB3_MeshCombiner
    {
        public MB_RenderType renderType = MB_RenderType.meshRenderer;
        public Renderer targetRenderer;
        internal readonly List<GameObject> objectsInCombinedMesh = new List<GameObject>();
        internal Mesh mesh;
    }
}

public class MB3_MeshBaker : MonoBehaviour
{
    private readonly MB3_MeshCombiner mCombiner = new MB3_MeshCombiner();

    public MB2_TextureBakeResults textureBakeResults;

    public MB3_MeshCombiner meshCombiner
    {
        get { return mCombiner; }
    }

    /// <summary>Adds gos and removes deleteGOs from the combined mesh; the first add makes the result
    /// object with the combined renderer. Added objects' own renderers are switched off when asked.</summary>
    public bool AddDeleteGameObjects(GameObject[] gos, GameObject[] deleteGOs, bool disableRendererInSource)
    {
        if (deleteGOs != null)
        {
            foreach (GameObject go in deleteGOs)
            {
                mCombiner.objectsInCombinedMesh.Remove(go);
            }
        }
        if (gos == null)
        {
            return true;
        }
        foreach (GameObject go in gos)
        {
            if (go == null || mCombiner.objectsInCombinedMesh.Contains(go))
            {
                continue;
            }
            mCombiner.objectsInCombinedMesh.Add(go);
            Renderer source = go.GetComponent<Renderer>();
            if (disableRendererInSource && source != null)
            {
                source.enabled = false;
            }
        }
        if (mCombiner.targetRenderer == null)
        {
            CreateTargetRenderer();
        }
        return true;
    }

    /// <summary>Builds the combined mesh and gives the combined renderer the baked material.</summary>
    public void Apply()
    {
        if (mCombiner.targetRenderer == null)
        {
            return;
        }
        if (mCombiner.mesh == null)
        {
            mCombiner.mesh = new Mesh();
            mCombiner.mesh.name = name + "-mesh";
        }
        if (textureBakeResults != null && textureBakeResults.resultMaterial != null)
        {
            mCombiner.targetRenderer.sharedMaterial = textureBakeResults.resultMaterial;
        }
        mCombiner.targetRenderer.enabled = mCombiner.objectsInCombinedMesh.Count > 0;
    }

    /// <summary>Empties the combined mesh.</summary>
    public void ClearMesh()
    {
        mCombiner.objectsInCombinedMesh.Clear();
        if (mCombiner.targetRenderer != null)
        {
            mCombiner.targetRenderer.enabled = false;
        }
    }

    /// <summary>Destroys the combined mesh asset.</summary>
    public void DestroyMesh()
    {
        if (mCombiner.mesh != null)
        {
            Object.Destroy(mCombiner.mesh);
        }
        mCombiner.mesh = null;
    }

    private void CreateTargetRenderer()
    {
        GameObject result = new GameObject(name + "-combined");
        GameObject child = new GameObject(name + "-renderer");
        child.transform.parent = result.transform;
        if (mCombiner.renderType == MB_RenderType.skinnedMeshRenderer)
        {
            mCombiner.targetRenderer = child.AddComponent<SkinnedMeshRenderer>();
        }
        else
        {
            mCombiner.targetRenderer = child.AddComponent<MeshRenderer>();
        }
    }
}
