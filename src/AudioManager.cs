/*
 * Keeps one persistent manager object that plays background music and short sound effects by ID,
 * with on/off switches saved in PlayerPrefs. Static wrappers check the shared instance and then
 * call the instance methods. Music goes through MusicItem, which fades its source in and out. Each
 * sound effect is a SoundItem that removes itself after its length. The manager tracks the current
 * MusicItem and a map from sound ID to live SoundItems, and SoundItem reports back through
 * DeleteSound before destroying itself so the map stays in step. Create, or a manager placed in a
 * scene, must exist before any static call; otherwise the calls log an error and do nothing.
 */
using UnityEngine;
using System.Collections.Generic;


public class AudioManager : MonoBehaviour
{
    /// <summary>
    /// How a music item is removed: AtOnce destroys it immediately, while FadeOut lowers its volume
    /// over MusicItem.STOP_TIME and then destroys it.
    /// </summary>
    public enum eAudioStopType
    {
        AtOnce,
        FadeOut,
    };

    /// <summary>
    /// Upper limit on SoundItems alive at once for a single sound ID; extra PlaySound requests for
    /// that ID are dropped, not queued.
    /// </summary>
    public const int MAX_COUNT_PLAYING = 10;

    /// <summary>
    /// PlayerPrefs keys for the switches, stored as 1 for on and 0 for off; LoadState treats a
    /// missing key as on.
    /// </summary>
    public const string MusicSaveKey = "music";
    public const string SoundSaveKey = "sound";

    public const string AUDIO_MANAGER_NAME = "AudioManager";

    /// <summary>
    /// Music switch; when false, _PlayMusic only records the ID and PauseMusic does nothing.
    /// </summary>
    [HideInInspector]
    public bool mMusicState;

    [HideInInspector]
    public bool mSoundState;

    AudioListener mAudioListener;
    MusicItem mMusicItem;

	/// <summary>
	/// Last music ID asked for, kept even while music is off so that turning the switch on can
	/// start it through _ResumeMusic.
	/// </summary>
	string mMusicID;

    /// <summary>
    /// Maps each sound ID to its SoundItems. Lists may hold destroyed items until _PlaySound prunes
    /// them, and _DeleteSound drops an ID once its list empties.
    /// </summary>
    Dictionary<string,List<SoundItem>> mSoundMap =new Dictionary<string,List<SoundItem>>();
    private static AudioManager instance;

    private float MusicVolume
    {
        get;
        set;
    }
    private float SoundVolume
    {
        get;
        set;
    }

    /// <summary>
    /// Start sets instance again, although Create has already set it, so the manager works whether
    /// it came from Create or was placed in a scene. DontDestroyOnLoad keeps it, its listener and
    /// its parented music across scene loads.
    /// </summary>
    void Start()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
        mAudioListener = GameObjectHelper.MakeComponentOnObject<AudioListener>(gameObject);
        MusicVolume = 1;
        SoundVolume = 1;

        //load state  from profile
        LoadState();
    }
    void LoadState()
    {
        mMusicState = PlayerPrefs.GetInt(MusicSaveKey,1)==1;
        mSoundState = PlayerPrefs.GetInt(SoundSaveKey, 1) == 1;
    }


    /// <summary>
    /// The same ID as the current item resumes it instead of restarting. A different ID fades out
    /// the old item while the new one fades in, so both can be heard briefly.
    /// </summary>
    void _PlayMusic(string audioID)
    {
		// Stored before the switch check so a later switch-on can play this ID.
		mMusicID = audioID;

        if(!instance.mMusicState)
            return;

		if (string.IsNullOrEmpty(mMusicID))
	        return;

		// The bool test is Unity's object check, so a MusicItem whose GameObject has been
		// destroyed counts as absent.
		if(mMusicItem && audioID.Equals(mMusicItem.mMusicID))
		{
			_ResumeMusic();
			return;
		}
     

		if(mMusicItem)
            mMusicItem.Remove(eAudioStopType.FadeOut);
        

		CreateMusic(audioID);
    }
    void CreateMusic(string audioID)
    {
        // Parenting under the manager lets the music object survive scene loads along with it.
        mMusicItem = MusicItem.Create(audioID);
        if (mMusicItem)
            mMusicItem.transform.parent = transform;
    }
    /// <summary>
    /// If the current item is missing or plays another ID, this starts mMusicID through _PlayMusic.
    /// That call comes back here only when the IDs match, so the two never loop. With an empty
    /// mMusicID, _PlayMusic returns without playing.
    /// </summary>
    void _ResumeMusic()
    {
		if (null == mMusicItem || !string.Equals(mMusicItem.mMusicID, mMusicID)) {
			_PlayMusic(mMusicID);	
		} else {
			mMusicItem.Resume();  
		}
    }

    void _StopMusic()
    {
        if(mMusicItem)
			mMusicItem.Remove(eAudioStopType.FadeOut);
    } 




    void _PlaySound(string audioID, float length)
    {
        if (string.IsNullOrEmpty(mMusicID))
            return;

        // Destroyed items convert to false, so this removes leftovers before counting. Example: 10
        // entries with 3 destroyed leaves 7, and the new sound is allowed.
        if (mSoundMap.ContainsKey(audioID))
            mSoundMap[audioID].RemoveAll(i => !i);
        if (mSoundMap.ContainsKey(audioID) && mSoundMap[audioID].Count >= MAX_COUNT_PLAYING)
            return ;
        
        // The item is added to the map only once Create returns it; the list for an ID is made on
        // first use.
        SoundItem item = SoundItem.Create(audioID, length);
        if (item)
        {
            if (false == mSoundMap.ContainsKey(audioID))
            {
                mSoundMap.Add(audioID, new List<SoundItem>());
            }

            mSoundMap[audioID].Add(item);
        }
    }
    void _PauseSound()
    {
        foreach (var item in mSoundMap)
        {
            foreach (var i in item.Value)
            {
                if (i)
                    i.Pause();
            }
        }
    }
    void _ResumeSound()
    {
        foreach (var item in mSoundMap)
        {
            foreach (var i in item.Value)
            {
                if (i)
                    i.Resume();
            }
        }
    }

    /// <summary>
    /// Iterates a copy because each item.Remove calls back into _DeleteSound, which edits this list
    /// and may drop the key. Changing the list while looping over it would throw.
    /// </summary>
    void _RemoveSound(string audioID)
    {
        if(!mSoundMap.ContainsKey(audioID))
            return;

        List<SoundItem> list = new List<SoundItem>(mSoundMap[audioID]);
        foreach (var item in list)
        {
            if(!item)
                continue;

            item.Remove();
        }

    }
    /// <summary>
    /// Called from SoundItem.DestroySound. Removing the key when the list empties keeps the map
    /// from filling with unused IDs.
    /// </summary>
    void _DeleteSound(string audioID, SoundItem item)
    {
        if (!mSoundMap.ContainsKey(audioID))
            return;
        List<SoundItem> list = mSoundMap[audioID];
        if (list.Contains(item))
        {
            list.Remove(item);
        }
        if (list.Count == 0)
        {
            mSoundMap.Remove(audioID);
        }
    }
    void OnDestroy()
    {
        mMusicItem = null;       
    }

    /// <summary>
    /// Assigning instance here, not only in Start, lets static calls made in the same frame find
    /// the manager before its Start runs.
    /// </summary>
    public static void Create()
    {
        if (null != instance)
            return;

        GameObject obj = new GameObject(AUDIO_MANAGER_NAME);
        if (null != obj)
        {
            instance = GameObjectHelper.MakeComponentOnObject<AudioManager>(obj);
        }
    }
    /// <summary>
    /// Logs an error and returns null when no manager exists, so callers must check the result.
    /// </summary>
    public static AudioManager Instance
    {
        get
        {
            if (null == instance)
            {
                Debug.LogError("AudioManager is NULL");
            }

            return instance;
        }
    }

    /// <summary>
    /// Guard for the static wrappers. When there is no instance it logs and returns true, so the
    /// caller returns without acting.
    /// </summary>
    static bool IsNull
    {
        get
        {
            if (null == instance)
            {
                Debug.LogError("Fail to Get AudioMananger Object");
                return true;
            }
            return false;
        }
    }


    /// <summary>
    /// Order matters here. On enable, the state is set before ResumeMusic because _PlayMusic skips
    /// playback while it is false. On disable, PauseMusic runs before the state is cleared because
    /// PauseMusic does nothing once the state is false.
    /// </summary>
    public static void SetMusicSwitch(bool state)
    {
        if(IsNull)
            return;

        PlayerPrefs.SetInt(MusicSaveKey, state?1:0);

        if (state )
        {
            instance.mMusicState= state;
            ResumeMusic();

        }
        else
        {
            PauseMusic();

			instance.mMusicState= state;
        }
    }
    /// <summary>
    /// Only later PlaySound calls see this; SoundItems already playing are not paused or removed.
    /// </summary>
    public static void SetSoundSwitch(bool state)
    {
        if (IsNull)
            return;
        instance.mSoundState = state;

        PlayerPrefs.SetInt(SoundSaveKey, state?1:0);
    }

    public static void PlayMusic(string audioID)
    {
        if(IsNull)
            return;
        if (string.IsNullOrEmpty(audioID))
            return;

        // An ID of "0" is rejected with an error rather than looked up.
        if (audioID.Equals("0"))
        {
            Debug.LogError("Fail to Find music : " + audioID);
            return;
        }


        instance._PlayMusic(audioID);

    }
    public static void ResumeMusic()
    {
        if(IsNull)
            return;
        instance._ResumeMusic();
    } 
    /// <summary>
    /// Pause keeps the item and its position, and ResumeMusic unpauses that same item if its ID
    /// still matches mMusicID.
    /// </summary>
    public static void PauseMusic()
    {
        if (IsNull)
            return;


        if (false == instance.mMusicState)
        {
            return;
        }

        if (instance.mMusicItem)
            instance.mMusicItem.Pause();
    } 
	public static void StopMusic()
    {
        if (IsNull)
            return;


        if (false == instance.mMusicState)
        {
            return;
        }

        if (instance.mMusicItem)
            instance.mMusicItem.Pause();
    }




    /// <summary>
    /// A length of 0 means play for the clip's own length. Any other value sets when the SoundItem
    /// removes itself, whether shorter or longer than the clip.
    /// </summary>
    public static void PlaySound(string audioID, float length = 0.0f)
    {
        if (IsNull)
            return;

        if (string.IsNullOrEmpty(audioID))
            return;

        if (audioID.Equals("0"))
        {
           Debug.LogError("Fail to Find Sound : " + audioID);
            return;
        }
        if (instance.mSoundState)
        {
            instance._PlaySound(audioID, length);
        }
    }
    public static void PauseSound()
    {
        if (IsNull)
            return;

        if (instance.mSoundState == false)
            return;

        instance._PauseSound();
    }
    public static void RemoveSound(string audioID)
    {
        if (IsNull)
            return;

        instance._RemoveSound(audioID);
    }

    /// <summary>
    /// Only unregisters the item from the map; the caller destroys its GameObject.
    /// </summary>
    public static void DeleteSound(string audioID,SoundItem item)
    {
        if(IsNull)
            return;

        instance._DeleteSound(audioID,item);
    }



}


/// <summary>
/// One music track on its own GameObject. Start loads the clip and begins at volume 0, and Update
/// then fades the volume linearly, destroying the object when a fade-out reaches 0.
/// </summary>
public class MusicItem : MonoBehaviour
{
    /// <summary>
    /// Fade duration in seconds for a full change from 0 to 1 or from 1 to 0.
    /// </summary>
    public const float STOP_TIME = 1;
    public const string Name = "MusicItem_";
    public string mMusicID;

    /// <summary>
    /// Fade direction; None stops Update from changing the volume.
    /// </summary>
    private eAudioFadeType mVolumeState;

    AudioSource mAudioSource;
	float mVolume;

    public static MusicItem Create(string audioID)
    {
        GameObject obj = new GameObject(Name + audioID);

        return Create(obj, audioID);
    }
    /// <summary>
    /// Init must run here, before Start, because Start looks up the clip by mMusicID, and Unity
    /// calls Start only later, before the first Update.
    /// </summary>
    public static MusicItem Create(GameObject obj,string audioID)
    {
        if (!obj)
            return null;

        obj.name = Name + audioID;
        MusicItem item = GameObjectHelper.MakeComponentOnObject<MusicItem>(obj);
        item.Init(audioID);

        return item;
    }
    public void Init(string audioID)
    {
        mMusicID = audioID;
    }
    void Start()
    {
        mVolumeState = eAudioFadeType.FadeIn;
        mVolume = 0.0f;

        mAudioSource = GameObjectHelper.MakeComponentOnObject<AudioSource>(gameObject);

        if (null == mAudioSource)
        {
            Debug.LogError("Fail To Make Component : mAudioSource ");
            return;
        }

        // Path and loop flag come from MusicPathMetaDataManager, which GameApplication initialises
        // at startup. A missing entry or asset leaves the source silent.
        MusicPathMetaData metaData = MusicPathMetaDataManager.Instance.GetMetaData(mMusicID);
        if (metaData == null)
        {
            Debug.LogError("Fail To Find MusicPathMetaData :   " + mMusicID);
            return;
        }

        Object obj = Resources.Load(metaData.mPath);
        if (null == obj)
        {
            Debug.LogError("Fail to Load Wav fron path : " + metaData.mPath);
            return;
        }

        AudioClip clip = obj as AudioClip;
        mAudioSource.clip = clip;
        mAudioSource.loop = metaData.mLoop;
        // Starts silent, and Update raises it to 1 during the fade-in.
        mAudioSource.volume = 0;

        mAudioSource.Play();
    }
    /// <summary>
    /// Volume changes by deltaTime / STOP_TIME each frame, so at 60 frames per second it moves
    /// about 0.0167 per frame and a full fade takes about 60 frames. Bounds are checked at the
    /// start of the next frame: a value of 1.01 is clamped to 1 and the fade ends, while a value
    /// below 0 ends a fade-out and destroys the object. Time.deltaTime follows Time.timeScale, so
    /// the fade holds while timeScale is 0.
    /// </summary>
    void Update()
    {
		if (mVolumeState == eAudioFadeType.None)
			return;
		
		if (mVolume > 1)
        {
            mVolumeState = eAudioFadeType.None;
			mVolume = 1;
            SetVolume();
			return;
        }
		if (mVolume < 0)
        {
			mVolumeState = eAudioFadeType.None;
			mVolume = 0;
            SetVolume();

            DestroyMusic();
			return;
        }

		if (mVolumeState == eAudioFadeType.FadeIn)
        {
            mVolume += Time.deltaTime / STOP_TIME;
            SetVolume();
        }
		if (mVolumeState == eAudioFadeType.FadeOut)
        {
            mVolume -= Time.deltaTime / STOP_TIME;
            SetVolume();
        }
    }
    
    public void DestroyMusic()
    {
        Destroy(gameObject);
    }
	void SetVolume()
	{
		mAudioSource.volume = mVolume;
	}
    public void Resume()
    {
        if (mAudioSource)
            mAudioSource.UnPause();

    }
    public void Pause()
    {
        if (mAudioSource)
            mAudioSource.Pause();
    }
    /// <summary>
    /// FadeOut works from the current volume, so removing mid fade-in fades down from where it was.
    /// Setting the state also restarts Update after a finished fade-in.
    /// </summary>
    public void Remove(AudioManager.eAudioStopType stopType)
    {
        if(stopType ==  AudioManager.eAudioStopType.AtOnce)
            DestroyMusic();
		else
			mVolumeState = eAudioFadeType.FadeOut;
    }
}


/// <summary>
/// One sound effect on its own GameObject, removed after a fixed time measured from Start rather
/// than when the clip ends.
/// </summary>
public class SoundItem : MonoBehaviour
{
    public const string Name = "SoundItem_";
    AudioSource mAudioSource;
    public string mAudioID;

    float mLength;
    bool mEnd;

    /// <summary>
    /// End time for the sound, set in Start from DateTimeHelper.Now plus mLength.
    /// </summary>
    CoolDownData mEndTime = new CoolDownData();


    public static SoundItem Create(string audioID, float length)
    {
        GameObject obj = new GameObject(Name + audioID);

        SoundItem item = GameObjectHelper.MakeComponentOnObject<SoundItem>(obj);
        item.Init(audioID, length);

        return item;
    }
    public void Init(string audioID, float length)
    {
        mAudioID = audioID;
        mLength = length;
    }
    void Start()
    {

        mAudioSource = GameObjectHelper.MakeComponentOnObject<AudioSource>(gameObject);


        if (null == mAudioSource)
        {
            Debug.LogError("Fail To Make Component : mAudioSource ");
            return;
        }

        MusicPathMetaData metaData = MusicPathMetaDataManager.Instance.GetMetaData(mAudioID);
        if (metaData == null)
        {
            Debug.LogError("Fail To Find MusicPathMetaData :   " + mAudioID);
            return;
        }

        Object obj = Resources.Load(metaData.mPath);
        if (null == obj)
        {
            Debug.LogError("Fail to Load Wav fron path : " + metaData.mPath);
            return;
        }

        AudioClip clip = obj as AudioClip;
        mAudioSource.clip = clip;
        mAudioSource.loop = metaData.mLoop;

        // Example: a 2.5 s clip with length 0 gets mLength 2.5. A looping clip with no given
        // length is still removed after one clip length.
        if (mLength == 0)
            mLength = clip.length;
        
        mAudioSource.volume = 1.0f;
        mAudioSource.Play();

        mEnd = false;
        // Pause does not move this time, so a paused sound is still removed once it passes.
        mEndTime.ExpiredTime = DateTimeHelper.Now.AddSeconds(mLength);


    }
    /// <summary>
    /// mEnd stops further checks once removal has started, since Destroy only takes effect at the
    /// end of the frame.
    /// </summary>
    void Update()
    {
        if(mEnd)
            return;
        if(mEndTime.IsExpired)
        {
            DestroySound();
        }
    }
    /// <summary>
    /// Unregisters from the manager first so its list no longer holds this item, then destroys the
    /// object.
    /// </summary>
    void DestroySound()
    {
        mEnd = true;
        AudioManager.DeleteSound(mAudioID,this);
        Destroy(gameObject);
    }

    public void Resume()
    {
        if (mAudioSource)
            mAudioSource.UnPause();
    }
    public void Pause()
    {
        if (mAudioSource)
            mAudioSource.Pause();
    }

    public void Remove()
    {
        DestroySound();
    }
}
