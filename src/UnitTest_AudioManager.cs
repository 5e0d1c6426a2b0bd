/*
 * Test buttons that play music ids "1" and "2" and sound ids "5" and "2" through AudioManager,
 * which Start creates. The second button labelled NextSound skips AudioManager: it looks up id
 * "5", loads the clip from Resources and plays it through NGUITools.
 */
using UnityEngine;

public class UnitTest_AudioManager : MonoBehaviour {

		

	// Use this for initialization
	void Start () {
		AudioManager.Create();
	}
		
	void OnGUI () {
		if(GUILayout.Button("Music"))
		{
			AudioManager.PlayMusic("1");
		}
			
		if(GUILayout.Button("NextMusic"))
		{
			AudioManager.PlayMusic("2");
		}
			
		if(GUILayout.Button("Sound"))
		{
			AudioManager.PlaySound("5");
		}
			
		if(GUILayout.Button("NextSound"))
		{
			AudioManager.PlaySound("2");
		}
			
		if(GUILayout.Button("NextSound"))
		{
			MusicPathMetaData data = MusicPathMetaDataManager.Instance.GetMetaData("5");
			if(null == data)
			{
				Debug.LogError("Fail To Find MusicPathMetaData :   " + 5);
				return;
			}
				
			Object obj = Resources.Load(data.mPath);
				
			if(null == obj)
			{
				Debug.LogError("Fail to Load Wav fron path : " + data.mPath);
				return;
			}
				
			// The as cast gives null when the loaded asset is not an AudioClip.
			AudioClip clip = obj as  AudioClip;
			NGUITools.PlaySound(clip);
		}
			
	}
}
