/*
 * Starts loading the scene named by AppContext.LoadingLevelName in the background, but holds back
 * its activation until FinishPreLoadAsset is called.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// 
/// 异步加载新场景
/// </summary>
public class LoadLevelAsync : MonoBehaviour 
{
     
    AsyncOperation mAsyncOperation;   
    
    public void FinishPreLoadAsset()
    {       
        // Calling this before StartLoadLevel has created the operation does nothing.
        if (mAsyncOperation==null)
        {
            return;
        }
        mAsyncOperation.allowSceneActivation = true;
    }
    /// <summary>
    /// 开始加载战斗场景
    /// </summary>
    public  void StartLoadLevel()
    {
        StartCoroutine(StartLoading(AppContext.LoadingLevelName));
    }    
    IEnumerator StartLoading(string scenename)
    {       
        mAsyncOperation = Application.LoadLevelAsync(scenename); 
        mAsyncOperation.allowSceneActivation = false;
        yield return mAsyncOperation; 
    } 
}
