/*
 * Settings enumerations for mesh and texture baking: lightmap UV handling, log detail, output
 * target, texture packer, validation depth, object filter and renderer kind, plus a progress
 * callback.
 */
namespace DigitalOpus.MB.Core
{
    public enum MB2_LightmapOptions
    {
        preserve_current_lightmapping = 0,
        ignore_UV2 = 1,
        copy_UV2_unchanged = 2,
        generate_new_UV2_layout = 3,
    }

    /// <summary>
    /// Values rise with detail from none (0) to trace (5), so comparing the numbers compares how
    /// verbose two levels are.
    /// </summary>
    public enum MB2_LogLevel
    {
        none = 0,
        error = 1,
        warn = 2,
        info = 3,
        debug = 4,
        trace = 5,
    }

    /// <summary>
    /// Shares member names with MB_OutputOptions but not their numbers: bakeIntoPrefab is 2 here
    /// and 0 there, so casting one enum to the other gives the wrong member.
    /// </summary>
    public enum MB2_OutputOptions
    {
        bakeIntoSceneObject = 0,
        bakeMeshAssetsInPlace = 1,
        bakeIntoPrefab = 2,
    }

    public enum MB2_PackingAlgorithmEnum
    {
        UnitysPackTextures = 0,
        MeshBakerTexturePacker = 1,
    }

    public enum MB2_ValidationLevel
    {
        none = 0,
        quick = 1,
        robust = 2,
    }

    public enum MB_ObjsToCombineTypes
    {
        prefabOnly = 0,
        sceneObjOnly = 1,
        dontCare = 2,
    }

    public enum MB_OutputOptions
    {
        bakeIntoPrefab = 0,
        bakeMeshsInPlace = 1,
        bakeTextureAtlasesOnly = 2,
        bakeIntoSceneObject = 3,
    }

    public enum MB_RenderType
    {
        meshRenderer = 0,
        skinnedMeshRenderer = 1,
    }

    public delegate void ProgressUpdateDelegate(string msg, float progress);
}
