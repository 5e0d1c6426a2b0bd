/*
 * Runs one battle level as a scene singleton. PrepareData counts the level's monsters and loads
 * the first wave's generator data; SetUpScene then builds the camera nodes, UI, camera control
 * object and swipe effect, reading the wave and monster counts that PrepareData filled. Each frame
 * UpdateScene checks for victory and, while not paused, advances the battle clock and drives
 * touch, queued skills and tap targeting, while UpdateInterval decides whether a wave may start. A
 * wave start can move the camera, may show a billboard, and schedules GeneratorNextWave by name,
 * which hands the wave's monsters to the async loader and advances mWaveID. The shared mRunTime
 * clock feeds wave timing, the skill queue and the result message.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using ThinksquirrelSoftware.Utilities;

public class BattleScene : IScene
{
	/// <summary>
	/// Seconds of battle time. PrepareData resets it, and UpdateScene adds to it only while
	/// IsGameWin and IsPause are both false. Wave conditions, both cooldowns, the skill queue and
	/// the result message all compare against it.
	/// </summary>
	float mRunTime;
    public BattleScene_CameraControl mCameraControl;

	#region Attribute
	// Attribute
	static BattleScene instance;

	UIBattleScene mUIBattleScene;
	BattleScene_BoxControl mBattleSceneBox;
	#endregion

	#region None
	/// <summary>
	/// Reached through IsPause. OnGameOver and CheckShowBillboard set it to true, and while it is
	/// true UpdateScene stops the clock and skips all input.
	/// </summary>
	[HideInInspector]
	public bool mPause;

	/// <summary>
	/// Changed only through the IsGameStart setter. Until it is true, CanGenerateMonster starts no
	/// wave and UpdateSlide ignores input.
	/// </summary>
	bool mGameStart;

	public float RunTime{
		get{
			return mRunTime;
		}
	}
	public static BattleScene Instance
	{
		get
		{
			return instance;
		}
	}
	/// <summary>
	/// Logs a warning but still returns null before SetUpUI has run. UIManager below logs an error
	/// instead and goes through Instance, so it throws when no battle scene is alive.
	/// </summary>
	public UIBattleScene UIBattleScene
	{
		get
		{
			if (null == mUIBattleScene)
			{
				Debug.LogWarning("mUIBattleScene is NULL");
			}
			return mUIBattleScene;
		}
	}
	public BattleScene_BoxControl BattleSceneBox
	{
		get 
		{
			return mBattleSceneBox;
		}
	}
	public static UIBattleScene UIManager
	{
		get
		{
			if (null == Instance.mUIBattleScene)
			{
				Debug.LogError("UIBattleScene is NULL");
			}
			return Instance.mUIBattleScene;
		}
	}
	/// <summary>
	/// Looks the data up again on every access, keyed by AppContext.PendingOpenSceneID. It returns
	/// null with an error log for an unknown id, and callers such as CalcTotleMonsterCount then
	/// throw on the next member access.
	/// </summary>
	public SceneMetaData SceneMetaData
	{
		get 
		{
			SceneMetaData mData = SceneMetaDataManager.Instance.GetMetaData(AppContext.PendingOpenSceneID);
			if (mData == null)
			{
				Debug.LogError("Fail to Get Scene MetaData : " + AppContext.PendingOpenSceneID);
				return null;
			}
			return mData;
		}
	}
	
	
	/// <summary>
	/// Static wrapper for mPause. With no live instance it reads false and ignores writes, so code
	/// outside the battle can call it without a check.
	/// </summary>
	public static bool IsPause
	{
		get
		{
			if (null == Instance)
			{
				return false;
			}
			return Instance.mPause;
		}

		set
		{
			if (null == Instance)
			{
				return;
			}
			Instance.mPause = value;
		}

	}
	
	/// <summary>
	/// Same pattern as IsPause. It reads false and ignores writes when no battle scene exists.
	/// </summary>
	public static bool IsGameStart
	{
		get
		{
			if (null == Instance)
			{
				return false;
			}
			return instance.mGameStart;
		}

		set
		{
			if (null == Instance)
			{
				return;
			}
			Instance.mGameStart = value;
		}
		
	}

	/// <summary>
	/// Registers the singleton first, because the static properties and later setup steps go
	/// through Instance. mWaveID is still 0 here, so SetNextGeneratorMetaData loads the first
	/// generator in the level's list.
	/// </summary>
	protected override void PrepareData()
	{
		instance = this;
		CalcTotleMonsterCount();
		SetNextGeneratorMetaData();

		Debug.Log("Success To Prepare BattleScene Data");

		IsGameWin = false;
		mPause = false;
		mRunTime = 0f;
	}
	/// <summary>
	/// Each non-empty effect or animation path gets its own CreateModel coroutine. The loads run
	/// side by side, and this method returns before any of them finishes.
	/// </summary>
	void PrepareSkillObject()
	{
		for(int i =0; i < Player.GetPlayer.mMarineList.Count; i++)
		{
			MarineMetaData mdata = Player.GetPlayer.mMarineList[i].mMarineData;
			if(mdata == null)
				continue;

			SkillConfigData data = null;
			if(data == null)
				continue;

			if(!string.IsNullOrEmpty(data.mDeadEffect))
			{
				StartCoroutine(CreateModel(data.mDeadEffect));
			}
			if(!string.IsNullOrEmpty(data.mHurtEffect))
			{
				StartCoroutine(CreateModel(data.mHurtEffect));
			}

			SkillAppearanceData dataSkill = null;
			if(dataSkill == null)
				continue;
			if(!string.IsNullOrEmpty(dataSkill.mSkillAnimation_1))
			{
				StartCoroutine(CreateModel(dataSkill.mSkillAnimation_1));
			}
			if(!string.IsNullOrEmpty(dataSkill.mSkillAnimation_2))
			{
				StartCoroutine(CreateModel(dataSkill.mSkillAnimation_2));
			}
			if(!string.IsNullOrEmpty(dataSkill.mSkillAnimation_3))
			{
				StartCoroutine(CreateModel(dataSkill.mSkillAnimation_3));
			}
			if(!string.IsNullOrEmpty(dataSkill.mSkillAnimation_4))
			{
				StartCoroutine(CreateModel(dataSkill.mSkillAnimation_4));
			}

			if(!string.IsNullOrEmpty(dataSkill.mAppearEffect))
			{
				StartCoroutine(CreateModel(dataSkill.mAppearEffect));
			}
			if(!string.IsNullOrEmpty(dataSkill.mDisappearEffect))
			{
				StartCoroutine(CreateModel(dataSkill.mDisappearEffect));
			}
		}
	}
	/// <summary>
	/// Yields until Resources.LoadAsync completes. The loaded asset is not stored anywhere, so the
	/// only effect is that the load has happened.
	/// </summary>
	IEnumerator CreateModel(string path)
	{
		ResourceRequest request = Resources.LoadAsync(path);
		yield return request;
	}

	/// <summary>
	/// Wave text, monster counts and viral values come from state that PrepareData and the player
	/// already hold. It returns false only when the UI prefab cannot be created, and SetUpScene
	/// does not read the result.
	/// </summary>
	bool SetUpUI()
	{
		AudioManager.PlayMusic(SceneMetaData.mMusciID);
		mUIBattleScene = GameObjectHelper.Create<UIBattleScene>("UI/MainUI/UIBattleScene");
		if (null == mUIBattleScene)
		{
			Debug.LogError("Fail to SetUp UI");
			return false;
		}
		mUIBattleScene.InitCountDown();
		mUIBattleScene.InitSkillData();
		mUIBattleScene.InitItemData();
		mUIBattleScene.InitDragSkillData ();
		mUIBattleScene.SetWave(mWaveID, mMaxWaveCount);
		SetMonsterCount();
		mUIBattleScene.SetViral(Player.GetPlayer.Viral, Player.GetPlayer.MaxViral);

		GuideManager.Instance.CheckGuideStart();

		// An exception from the ad SDK is logged and swallowed, so the battle UI still finishes
		// setting up.
		try{
			SDKManager.Instance.mGoogleAds.RequestInterstitial();
		}catch(System.Exception ex){
			Debug.Log(ex.ToString());
		}
		
		return true;
	}
	/// <summary>
	/// Public so kill handling elsewhere can refresh the label. It needs mUIBattleScene, which
	/// exists only after SetUpUI.
	/// </summary>
	public void SetMonsterCount()
	{
		mUIBattleScene.SetMonsterCount(mKilledMonsterCount, mTotleMonsterCount);
	}

	void SetUpCreatureManager()
	{
		GameObjectHelper.AddChild(BattleSceneManager.Instance.transform, CreatureManager.Instance.transform, true, false);
	}

	void SetUpGameObject()
	{
		SetUpCamera();
		
		SetUpCreatureManager();

		SceneResourcesManager.Instance.SetSceneInfo(SceneMetaData);

		PlayerSkillNode.Create();

		PrepareSkillObject();
	}

	/// <summary>
	/// BattleSceneBox returns null until this has created the holder object and called Init on its
	/// component.
	/// </summary>
	void SetUpSceneBox()
	{
		GameObject goSceneBox = new GameObject();
		mBattleSceneBox = goSceneBox.AddComponent<BattleScene_BoxControl>();
		mBattleSceneBox.Init();
	}

	/// <summary>
	/// True after OnGameOver, which sets IsGameWin for a loss as well as a win, or as soon as the
	/// player is dead.
	/// </summary>
	public bool GameOver
	{
		get
		{
			return IsGameWin || IsGameFail;
		}
	}
	public bool IsGameWin
	{
		get;set;
	}
	
	/// <summary>
	/// Reads the player's death directly, so it turns true the moment the player dies, before
	/// OnGameOver runs.
	/// </summary>
	public bool IsGameFail
	{
		get
		{
			return Player.GetPlayer.Dead;
		}
	}
	
	/// <summary>
	/// The order matters. InitSliderData parents the swipe effect under the UI object that SetUpUI
	/// creates, so it must come last. RandomBornPosition needs mCameraControl, which exists only
	/// after SetUpCameraControl.
	/// </summary>
	protected override void SetUpScene()
	{
		PrepareUpdateInterval();
        
		SetUpGameObject();

		SetUpUI();
		SetUpCameraControl();

		InitSliderData();

		Debug.Log("Success To Prepare BattleScene");
	}

    /// <summary>
    /// Applies the level's camera id and creates the MonsterAsyncLoad. GeneratorNextWave returns
    /// early without that loader, so no wave spawns until this has run.
    /// </summary>
    public void SetUpObj()
    {

        SceneMetaData mData = SceneMetaDataManager.Instance.GetMetaData(AppContext.PendingOpenSceneID);
        if (mData == null)
        {
            return;
        }
        SetCameraInfo(mData.mCameraPosition);
        mMonsterGenerator = MonsterAsyncLoad.Create();
    }

	/// <summary>
	/// mCameraControl supplies the corner transforms used by RandomBornPosition and GetOffSetPos.
	/// </summary>
	void SetUpCameraControl()
	{
		GameObject goCameraControl = new GameObject("CameraControl");
		mCameraControl = goCameraControl.AddComponent<BattleScene_CameraControl>();
	}

	/// <summary>
	/// The IsGameWin check comes first, so nothing runs after OnGameOver has begun. The victory
	/// check comes before the pause check, so a win is seen even while a billboard pauses play. For
	/// example, with a total of 30, the thirtieth kill ends the game on the next frame.
	/// </summary>
	protected override void UpdateScene()
	{
		if(IsGameWin)
		{
			return;
		}
		// StartCoroutine runs OnGameOver up to its first yield at once. IsGameWin is therefore
		// already true on the next frame, and the coroutine is not started twice.
		if (CheckWin())
		{
			StartCoroutine(OnGameOver(true));
			return;
		}

		if(IsPause)
		{
			return;
		}
		mRunTime += Time.deltaTime;

		UpdateTouch();
		UpdateSkill();
        UpdateControl();

	}
	
	protected override void UpdateCamera()
	{

	}
	
	/// <summary>
	/// Stops trying to start waves once the game-over flag is set.
	/// </summary>
	protected override void UpdateInterval()
	{
		if(IsGameWin)
		{
			return;
		}
		if(CanGenerateMonster())
		{
			StartGenerateMonster();
		}
	}

    /// <summary>
    /// Sets both flags before waiting, which freezes updates during the 2-second delay. A win
    /// reported while the player is already dead still opens the fail window.
    /// </summary>
    public IEnumerator OnGameOver(bool win)
    {
        IsGameWin = true;
        IsPause = true;
		yield return new WaitForSeconds(2f);
        Debug.Log("开始结算，发送结算请求,判断win");
        if (win)
        {
            if (Player.GetPlayer.Dead)
            {
                mUIBattleScene.OpenFailWindow();
            }
            else
            {
                SendResultMessage();
            }
        }
        else
        {
            mUIBattleScene.OpenFailWindow();
        }
		
    }

	/// <summary>
	/// Clearing the singleton makes IsPause and IsGameStart fall back to false and no-op. The
	/// helpers then drop references and empty the skill queue.
	/// </summary>
	void OnDestroy()
	{
		instance = null;

		OnDestroy_MonsterGenerator();
		OnDestroy_MainCamera();
        OnDestroy_Skill();
    }

    /// <summary>
    /// In local-data mode it sends a daily result message without setting any fields. Otherwise it
    /// fills in checkpoint, combat time, HP ratio and player flags, then shows a wait panel for 3
    /// seconds.
    /// </summary>
    void SendResultMessage(){
        Debug.Log("开始结算，发送结算请求 : 0");
        if (AppContext.IsUseLocalGameData)
        {
            Message_DailyBattleResult _msg = new Message_DailyBattleResult();
            Net.Instance.Send(_msg);
        }
        else
        {
            Debug.Log("开始结算，发送结算请求 : 1");
            Message_BattleResult _msg = new Message_BattleResult();
            _msg.mCheckPointID = AppContext.PendingOpenSceneID;
            Debug.Log("开始结算，发送结算请求 : 2");
            _msg.mCombatTime = BattleScene.Instance.RunTime;
            Debug.Log("开始结算，发送结算请求 : 3");
            // Rounds the ratio to two decimals through a string. For example, 0.7368 becomes
            // "0.74" and parses back to 0.74. Formatting and parsing both use the current culture,
            // so the round trip matches.
            _msg.mHP = float.Parse((Player.GetPlayer.HP / Player.GetPlayer.MaxHP).ToString("F2"));
            Debug.Log("开始结算，发送结算请求 : 4");
            _msg.mIsFreePower = PlayerDataManager.Instance.mPlayerData.mIsFreePower;
            Debug.Log("开始结算，发送结算请求 : 5");
            _msg.mIsDoubleReward = PlayerDataManager.Instance.mPlayerData.mIsDoubleReward;
            Debug.Log("开始结算，发送结算请求 : 6");
            Net.Instance.Send(_msg);
            Debug.Log("开始结算，发送结算请求 : 7");
            UIMessage.ShowWaitPanel(3f);
            Debug.Log("开始结算，发送结算请求 : 8");

        }
	}

	/// <summary>
	/// Does nothing while the UI's skill flag is set. Otherwise, on a mouse press or a moving first
	/// touch, it picks the creature under the pointer, offers it to every marine through
	/// OnCheckTarget, and moves the single target marker onto it.
	/// </summary>
	void UpdateControl()
	{
		if(mUIBattleScene.mSkillFlag)
		{
			return;
		}
		if ( Input.GetMouseButtonDown(0) || (Input.touches.Length > 0 && Input.GetTouch(0).phase == TouchPhase.Moved))
		{
            if (PlatformHelper.IsPhone)
            {
                mCreature = PlayerSkillManager.GetPressedMonster(Input.touches[0].position);
            }
            else
            {
                mCreature = PlayerSkillManager.GetPressedMonster(Input.mousePosition);
            }
            if (null == mCreature) {
                return;
            }

			for(int i = 0; i < Player.GetPlayer.mMarineList.Count; i++)
			{
				Player.GetPlayer.mMarineList[i].OnCheckTarget(mCreature);
			}
			CreateTargetEffect();

		}
	}
	//拉线
	Camera mUICamera;
	/// <summary>
	/// World position of the swipe effect, with z forced to 0 so it sits on the UI plane.
	/// </summary>
	Vector3 mSliderPos;
	SkillConfigData mSkillData;
	/// <summary>
	/// Fixed damage dealt to each eligible creature on each accepted swipe step. It is set in
	/// InitSliderData.
	/// </summary>
	float mSliderDamage;
	/// <summary>
	/// Minimum pointer travel in screen pixels between accepted swipe steps.
	/// </summary>
	float mDelta;
	/// <summary>
	/// Creatures touched during the current swipe. A press replaces it, and a release re-arms every
	/// creature in it.
	/// </summary>
	List<ICreature> mCreatureList = new List<ICreature>();
	ICreature mTarCreature;
	GameObject mSliderEffect;
	string mEffectPath;
	/// <summary>
	/// Last accepted screen position. It moves with each accepted step, so mDelta is measured from
	/// the previous step rather than from the press.
	/// </summary>
	Vector3 mStartPoint;
	/// <summary>
	/// Builds the swipe effect only once and leaves it hidden until the pointer actually moves. The
	/// skill config fetched here supplies the hit effect that UpdateSlide plays on touched
	/// creatures.
	/// </summary>
	void InitSliderData()
	{
		mUICamera = GlobalUIManager.Instance.GetUICamera ();
		mSkillData = SkillConfigDataManager.Instance.GetMetaData (100001, 1);
		mSliderDamage = 50f;
		mDelta = 5f;
		mEffectPath = "Scenes/Slider";
		if(null == mSliderEffect)
		{
			mSliderEffect = GameObjectHelper.InstantiatePrefab (mEffectPath);
			GameObjectHelper.AddChild(mUIBattleScene.transform,mSliderEffect.transform,true,true);
			mSliderEffect.SetActive(false);
		}
	}
	/// <summary>
	/// Works in three phases: press, drag and release. A press clears the touched list and places
	/// the effect. A drag adds the creature under the pointer, then hits every listed creature
	/// whose mCanGetSlideAttack is true. A release sets that flag back to true for all of them and
	/// hides the effect.
	/// </summary>
	void UpdateSlide()
	{
		if(IsPause || !IsGameStart || mUIBattleScene.mSkillFlag)
		{
			return;
		}
		Vector3 pos;
		if (Input.GetMouseButtonDown(0) || (Input.touches.Length > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
		{
			if(PlatformHelper.IsPhone)
			{
				pos = Input.touches[0].position;
			}
			else
			{
				pos = Input.mousePosition;
			}
			mCreatureList = new List<ICreature> ();
			mStartPoint = pos;
			mSliderEffect.transform.position = pos;
			mSliderPos = mUICamera.ScreenToWorldPoint (pos);
			mSliderPos.z = 0;
			mSliderEffect.transform.position = mSliderPos;
		}
		else if ( Input.GetMouseButton(0) || (Input.touches.Length > 0 && Input.GetTouch(0).phase == TouchPhase.Moved))
		{
			if(PlatformHelper.IsPhone)
			{
				pos = Input.touches[0].position;
			}
			else
			{
				pos = Input.mousePosition;
			}
			// Example: from (100,100), a step to (103,103) is about 4.24 pixels and is ignored. A
			// step to (104,104) is about 5.66 pixels and is accepted, and it becomes the new
			// start.
			if(Vector3.Distance(mStartPoint,pos) < mDelta)
			{
				return;
			}
			if(!mSliderEffect.activeSelf)
			{
				mSliderEffect.SetActive(true);
			}
			mStartPoint = pos;
			mSliderPos = mUICamera.ScreenToWorldPoint (pos);
			mSliderPos.z = 0;
			mSliderEffect.transform.position = mSliderPos;
			mTarCreature = PlayerSkillManager.GetPressedMonster (pos);
			if (null == mTarCreature) {
				return;
			}
			if (!mCreatureList.Contains (mTarCreature)) {
				mCreatureList.Add(mTarCreature);
			}
			// Every creature gathered so far in this swipe is revisited on each step, not just the
			// new one. mCanGetSlideAttack decides which of them take damage.
			for(int i = 0 ; i < mCreatureList.Count;i++)
			{
				if(!mCreatureList[i].mCanGetSlideAttack)
				{
					continue;
				}
				mCreatureList[i].StartSliderCD();
				Battle.OnAttackFixedDamage (Player.GetPlayer, mCreatureList[i], mSliderDamage, eBlindingNodeType.Chest, false, 0f);
				if(null == mCreatureList[i])
				{
					continue;
				}
				mCreatureList[i].HitedEffect (mSkillData, Vector3.zero, eBlindingNodeType.Chest, false);
			}
		}
		else if ( Input.GetMouseButtonUp(0) || (Input.touches.Length > 0 && Input.GetTouch(0).phase == TouchPhase.Ended))
		{
			// Re-arms every creature touched in this swipe so the next swipe can hit them again.
			for(int i = 0 ; i < mCreatureList.Count;i++)
			{
				mCreatureList[i].mCanGetSlideAttack = true;
			}
			mSliderEffect.SetActive(false);
		}
	}
	/// <summary>
	/// Public counterpart of the private overload, for a given creature. Both share one lazily
	/// created marker that is reparented on every call, so at most one creature carries it. The
	/// local offset of Vector3.forward places it one unit along the chest node's z axis.
	/// </summary>
	public void CreateTargetEffect(ICreature i)
	{
		if(null == mTarEffect)
		{
			mTarEffect = Instantiate(R.Load(R.Effect.skills.m4jiqiangzhunxing_Display_Effect), Vector3.zero, Quaternion.identity) as GameObject;
		}
		GameObjectHelper.AddChild (i.GetBlindingNode (eBlindingNodeType.Chest), mTarEffect.transform,true,true);
		mTarEffect.transform.localPosition = Vector3.forward;

	}
	private void CreateTargetEffect()
	{
		if(null == mTarEffect)
		{
			mTarEffect = Instantiate(R.Load(R.Effect.skills.m4jiqiangzhunxing_Display_Effect), Vector3.zero, Quaternion.identity) as GameObject;
		}
		GameObjectHelper.AddChild (mCreature.GetBlindingNode (eBlindingNodeType.Chest), mTarEffect.transform,true,true);
		mTarEffect.transform.localPosition = Vector3.forward;
	}


	/// <summary>
	/// The single target marker, shared by both CreateTargetEffect overloads.
	/// </summary>
	GameObject mTarEffect;
	/// <summary>
	/// The creature last picked by UpdateControl, which the private CreateTargetEffect reads.
	/// </summary>
	ICreature mCreature;
    #endregion

	#region Camera

	#region Touch

	/// <summary>
	/// Caches the default orthographic size, then builds CameraNode under BattleSceneManager with
	/// ButtomLeft and TopRight children at the screen's world corners. It returns early when there
	/// is no main camera or no scene data, which leaves mPlayerTouchEvent null.
	/// </summary>
	void SetUpCamera()
	{
		mMainCamera = Camera.main;
		if (null == mMainCamera)
		{
			Debug.LogError("Fail to Find Main Camera ,Please Check The Battle Scene");
			return;
		}

		mDefaultSize = mMainCamera.orthographicSize;

		SceneMetaData mData = SceneMetaDataManager.Instance.GetMetaData(AppContext.PendingOpenSceneID);
		if(mData == null)
			return;

		GameObject objSceneTopLeft = new GameObject("CameraNode");
		if (null == objSceneTopLeft)
		{
			return;
		}
		GameObjectHelper.AddChild(BattleSceneManager.Instance.transform, objSceneTopLeft.transform, true, true);

		GameObject goButtomLeft = new GameObject("ButtomLeft");
		if (null == goButtomLeft)
		{
			return;
		}
		mButtomLeft = goButtomLeft.transform;
		GameObjectHelper.AddChild(objSceneTopLeft.transform, mButtomLeft, true, true);
		mButtomLeft.transform.position = mMainCamera.ScreenToWorldPoint(Vector3.zero);

		goButtomLeft = new GameObject("TopRight");
		if (null == goButtomLeft)
		{
			return;
		}
		mTopRight = goButtomLeft.transform;
		GameObjectHelper.AddChild(objSceneTopLeft.transform, mTopRight, true, true);
		mTopRight.transform.position = mMainCamera.ScreenToWorldPoint(new Vector3(Screen.width,Screen.height,0));

		// 相机校正
		float mHeight = mButtomLeft.position.y - BattleSceneNodeManager.Instance.mMinScreenYNode.position.y;
		// Lowers the camera when its bottom edge is above the scene's minimum node. For example, a
		// bottom edge at y 2 and a node at y -1 give a height of 3, so the camera moves down 3.
		// The corner nodes are not children of the camera, so they keep their pre-shift positions
		// until ResetPoint runs.
		if (mHeight > 0)
		{
			mMainCamera.transform.position += Vector3.down * mHeight;
		}

		mPlayerTouchEvent = new PlayerTouchEvent();

		// Baseline values that SetCameraSize and ResetCamera work from. The camera position
		// includes the shift above, but the corner positions do not.
		mButtomLeftPos = mButtomLeft.position;
		mTopRightPos = mTopRight.position;
		mButtomLeftLocalPos = mButtomLeft.localPosition;
		mTopRightLocalPos = mTopRight.localPosition;
		mCameraPos = mMainCamera.transform.position;
	}

	[HideInInspector]
	public Camera mMainCamera;
	[HideInInspector]
	public Transform mButtomLeft;
	[HideInInspector]
	public Transform mTopRight;
	public Vector3 mButtomLeftLocalPos;
	public Vector3 mTopRightLocalPos;
	private PlayerTouchEvent mPlayerTouchEvent;

	/// <summary>
	/// The last camera data applied by SetCameraInfo. It is not cleared between waves, and
	/// OnFinishMoveCamera reads its mTime.
	/// </summary>
	private CameraMetaData mCameraData;
	private Vector3 mButtomLeftPos;
	private Vector3 mTopRightPos;
	private Vector3 mCameraPos;
	/// <summary>
	/// Orthographic size at setup. SetCameraSize scales it, and ResetCamera restores it.
	/// </summary>
	private float mDefaultSize;
	private CameraShake mShake;
	
	public PlayerTouchEvent ITouchEvent
	{
		get
		{
			return mPlayerTouchEvent;
		}
	}

	/// <summary>
	/// The null check is there because SetUpCamera can return before it creates the touch handler.
	/// </summary>
	protected void UpdateTouch()
	{
		if (null != mPlayerTouchEvent)
		{
			mPlayerTouchEvent.UpdateTouch();
		}
	}

	public void OnTouchCancle(int fingerID)
	{
	}

	#endregion

	#region Monster
	
	/// <summary>
	/// Takes a random x near the given fraction of the camera's width and picks a random land
	/// depth. The y position is that depth unless bornPointY is non-zero, and z is derived from the
	/// depth.
	/// </summary>
	public Vector3 CalcBornPosition(float bornPointX, float bornPointY)
	{
		float mX = RandomBornPosition(bornPointX);

		float mZ = CalcLandPositionY();

		float mY = CalcBornPositionY(mZ, bornPointY);

		return new Vector3(mX, mY, ZValue(mZ));
	}
	/// <summary>
	/// A linear mapping, and GetLandPositionY is its exact inverse. Example: if
	/// Define.PixelConversionMeter were 100, a depth of 1 gives 55, and (55 - 5) / 50 gives back 1.
	/// </summary>
	public static float ZValue(float y)
	{
		return y * 50f + 500f/Define.PixelConversionMeter;
	}
	public static float GetLandPositionY(float z)
	{
		return (z - 500f/Define.PixelConversionMeter) / 50f;
	}

	/// <summary>
	/// Adds up to ±0.05 of jitter to the fraction. Example: with camera corners at x -10 and 10 and
	/// bornPointX 0.5, the factor falls in [0.45, 0.55], so x lands between -1 and 1.
	/// </summary>
	public float RandomBornPosition(float bornPointX)
	{
		var min = mCameraControl.mLocalLeftBottomTrans.position;
		return min.x + (mCameraControl.mLocalRightTopTrans.position.x - mCameraControl.mLocalLeftBottomTrans.position.x) 
		          * (bornPointX + Random.value * 0.1f- 0.05f);
	}
	
	/// <summary>
	/// Uses the scene border nodes instead of the camera corners, and adds no random jitter.
	/// </summary>
	private float CalcBornPositionX(float bornPointX)
	{
		var min = BattleSceneNodeManager.Instance.mLeftBottomBorder.position;
		return min.x + (BattleSceneNodeManager.Instance.mRightTopBorder.position.x - BattleSceneNodeManager.Instance.mLeftBottomBorder.position.x) * bornPointX;
	}
	/// <summary>
	/// A bornPointY of 0 means "use the land depth". Otherwise it is a fraction of the border
	/// height. Example: borders at y -4 and 6 with 0.3 give -4 + 10 × 0.3 = -1.
	/// </summary>
	private float CalcBornPositionY(float defaultY, float bornPointY)
	{
		if(bornPointY == 0)
			return defaultY;
		var min = BattleSceneNodeManager.Instance.mLeftBottomBorder.position;
		return min.y + (BattleSceneNodeManager.Instance.mRightTopBorder.position.y - BattleSceneNodeManager.Instance.mLeftBottomBorder.position.y) * bornPointY;
	}
	
	
	/// <summary>
	/// Uniform within MonsterPositionRange, with x as the lower bound. For example, a range of (-3,
	/// -1) yields values from -3 to -1.
	/// </summary>
	public static float CalcLandPositionY()
	{
		return Random.value * (BattleSceneNodeManager.Instance.MonsterPositionRange.y - BattleSceneNodeManager.Instance.MonsterPositionRange.x) + BattleSceneNodeManager.Instance.MonsterPositionRange.x;
	}

	#endregion

	/// <summary>
	/// Only drops references. The corner and camera objects themselves are left in place.
	/// </summary>
	void OnDestroy_MainCamera()
	{
		mMainCamera = null;
		mButtomLeft = null;
		mTopRight = null;
		mPlayerTouchEvent = null;
	}
	/// <summary>
	/// Delegates through the static instance rather than this object's own field.
	/// </summary>
	public Vector2 GetOffSetPos(float offx,float offy = 0)
	{
		return instance.mCameraControl.GetOffSetPos(offx, offy);
	}
	/// <summary>
	/// Both tweens start after a 1.5-second delay. Example: with corners at x -8 and 8 and offx
	/// 0.5, xOff is 0. With a default size of 5, a size of 0.5 tweens to 2.5. A bottom y of -5
	/// gives yOff -2.5, so with the camera at y 0 the bottom edge stays at -5.
	/// </summary>
	public void SetCameraSize(float size, float time, float offx)
	{
		mMainCamera.DOOrthoSize(size * mDefaultSize,time).SetDelay(1.5f).SetEase(Ease.OutCubic);

		var xOff = mButtomLeftPos.x + (mTopRightPos.x - mButtomLeftPos.x) * offx;
		var yOff = mButtomLeftPos.y*(1-size);
		SetCameraPos(new Vector3(mCameraPos.x + xOff, mCameraPos.y + yOff, mMainCamera.transform.position.z), time);
	}

	/// <summary>
	/// When the move finishes, ResetPoint re-measures the corner nodes for the new view.
	/// </summary>
	public void SetCameraPos(Vector3 vec, float time)
	{
		mMainCamera.transform.DOMove(vec, time).SetDelay(1.5f).SetEase(Ease.OutCubic).OnComplete(() => {
			ResetPoint();
		});
	}

	/// <summary>
	/// Re-projects the screen corners through the current camera, so the corner nodes follow the
	/// latest pan or zoom.
	/// </summary>
	void ResetPoint()
	{
		mButtomLeft.transform.position = mMainCamera.ScreenToWorldPoint(Vector3.zero);
		mTopRight.transform.position = mMainCamera.ScreenToWorldPoint(new Vector3(Screen.width,Screen.height,0));
	}

	/// <summary>
	/// Restores the position and size cached by SetUpCamera. That cached position includes the
	/// downward correction.
	/// </summary>
	public void ResetCamera()
	{
		mMainCamera.transform.position = mCameraPos;
		mMainCamera.orthographicSize = mDefaultSize;
	}

	/// <summary>
	/// The exact comparisons work because 0.75 and 0.5 are exactly representable in float. Any
	/// other size gives 0.
	/// </summary>
	float GetOffset(float size)
	{
		if(size == 0.75f)
			return 0.03f;
		if(size == 0.5f)
			return 0.06f;

		return 0f;
	}

	/// <summary>
	/// An id of 0 returns without calling the callback, which is why StartGenerateMonster handles
	/// index 0 itself. An unknown id keeps the previous mCameraData. The callback runs
	/// synchronously at the end, but only when some camera data is present.
	/// </summary>
	void SetCameraInfo(int id, VoidDelegate callback = null)
	{
		if(id == 0)
			return;

		float fTargerPos = GameConfig.CameraMidPos;

		if(CameraMetaDataManager.Instance.MetaDataMap.ContainsKey(id))
		{
			mCameraData = CameraMetaDataManager.Instance.MetaDataMap[id];
		}

		if(mCameraData == null)
		{
			Debug.LogError("CameraMetaDataManager Data Error !");
			return;
		}

		switch(mCameraData.mPosition)
		{
		case CameraMetaData.eCameraPos.Left:
			if(mCameraData.mSize == 0.75f)
			{
				fTargerPos = GameConfig.CameraMLeftPos;
			}
			else if(mCameraData.mSize == 0.5f)
			{
				fTargerPos = GameConfig.CameraSLeftPos;
			}
			break;
		case CameraMetaData.eCameraPos.Mid:
			fTargerPos = GameConfig.CameraMidPos;
			break;
		case CameraMetaData.eCameraPos.Right:
			if(mCameraData.mSize == 0.75f)
			{
				fTargerPos = GameConfig.CameraMRightPos;
			}
			else if(mCameraData.mSize == 0.5f)
			{
				fTargerPos = GameConfig.CameraSRightPos;
			}
			break;
		default:
			break;
		}

		if(callback != null)
			callback();
	}

	public void ShakeCamera(int nShakeID)
	{
	}

	/// <summary>
	/// Cancels through CameraShake's static method, so it does not depend on mShake.
	/// </summary>
	public void CancleCameraShake()
	{
		CameraShake.CancelShake();
	}

	#endregion
	#region MonsterGenerator

	/// <summary>
	/// Set to the moment the scheduled GeneratorNextWave fires. Until then CanGenerateMonster
	/// refuses, so a wave cannot be started twice.
	/// </summary>
	private BattleSceneCoolDownData mGeneratorDelayCD = new BattleSceneCoolDownData();
	/// <summary>
	/// Minimum gap after a wave is handed off before the next wave's condition is even checked.
	/// </summary>
	private BattleSceneCoolDownData mGeneratorNextWaveCD = new BattleSceneCoolDownData();
	[HideInInspector]
	public int mWaveID;
	[HideInInspector]
	public int mMaxWaveCount;
    /// <summary>
    /// Set when a wave's monsters go to the loader. While it stays true, no further wave starts.
    /// </summary>
    [HideInInspector]
    public bool mGenerating;

	private GeneratorMetaData mNextGeneratorMetaData;

	/// <summary>
	/// Compared with the total in CanGenerateMonster. Once it reaches the total, no more waves
	/// start.
	/// </summary>
	[HideInInspector]
	public int mBornMonsterCount = -1;
	[HideInInspector]
	public int mKilledMonsterCount;
	/// <summary>
	/// Stays -1 until CalcTotleMonsterCount runs. A kill count of 0 therefore never equals it, and
	/// CheckWin cannot fire early.
	/// </summary>
	[HideInInspector]
	public int mTotleMonsterCount = -1;

    public MonsterAsyncLoad mMonsterGenerator;
	/// <summary>
	/// RunTime when the last wave started. AfterSecond conditions count from this value.
	/// </summary>
	public float mLastWaveGeneratorTime;

	/// <summary>
	/// Skips unknown generator ids with an error, but still counts them as waves. Example: maxima
	/// of 10 and 15 plus one missing id give a total of 25 over 3 waves.
	/// </summary>
	void CalcTotleMonsterCount()
	{
		List<int> mGeneratorIDList = SceneMetaData.mGeneratorIDList;
		mTotleMonsterCount = 0;
		foreach(int i in mGeneratorIDList)
		{
			GeneratorMetaData mMeta = GeneratorMetaDataManager.Instance.GetMetaData(i);
			if(mMeta == null)
			{
				Debug.LogError("Fail to find Generator id: " + i);
				continue;
			}
			mTotleMonsterCount += mMeta.mMaxCount;
		}
		mMaxWaveCount = mGeneratorIDList.Count;
		Debug.Log("Max Count " + mTotleMonsterCount);
		mKilledMonsterCount = 0;
	}

	/// <summary>
	/// mWaveID must be a valid index. GeneratorNextWave checks the list length before calling this.
	/// </summary>
	void SetNextGeneratorMetaData()
	{
		mNextGeneratorMetaData = GeneratorMetaDataManager.Instance.GetMetaData(SceneMetaData.mGeneratorIDList[mWaveID]);
		if(mNextGeneratorMetaData == null)
		{
			Debug.LogError("Fail to find Generator id: " + SceneMetaData.mGeneratorIDList[mWaveID]);
			return;
		}
	}

	/// <summary>
	/// Uses exact equality. For example, 25 kills out of 25 wins, and any other count does not.
	/// </summary>
	bool CheckWin()
	{
		if(mKilledMonsterCount == mTotleMonsterCount)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Checks cheap flags and cooldowns first, then the screen cap, then the wave's own condition.
	/// Any condition type not listed is treated as met.
	/// </summary>
	bool CanGenerateMonster()
	{
        if(mGenerating)
			return false;

		if(!mGameStart)
			return false;

		if(mBornMonsterCount >= mTotleMonsterCount)
		{
			return false;
		}

		if(!mGeneratorDelayCD.IsExpired)
		{
			return false;
		}

		if(!mGeneratorNextWaveCD.IsExpired)
		{
			return false;
		}

		if(mWaveID >= SceneMetaData.mGeneratorIDList.Count)
		{
			return false;
		}

		// Blocks the wave while the creatures on screen number at least the cap plus the wave's
		// size. Example: with a cap of 20 and a 10-monster wave, 29 creatures still allow it and
		// 30 block it.
		if(GameConfig.ScreenMonsterNumber + GetNextWaveMonsterCount() <= CreatureManager.Instance.Count)
		{
			return false;
		}

		if(mNextGeneratorMetaData == null)
			return false;
		
		switch(mNextGeneratorMetaData.mConditionType)
		{
		// Example: with the last wave at 40 s and a parameter of 15, this turns true once RunTime
		// passes 55.
		case GeneratorMetaData.eConditionType.AfterSecond:
			if(mNextGeneratorMetaData.mConditionParam.Count != 1)
			{
				Debug.LogError("Condition Param Count is Error " + mNextGeneratorMetaData.mConditionParam.Count);
				return false;
			}
		    return RunTime - mLastWaveGeneratorTime > mNextGeneratorMetaData.mConditionParam[0];
		case GeneratorMetaData.eConditionType.KillAll:
			return CreatureManager.Instance.FindEnemys(1).Count == 0;
		case GeneratorMetaData.eConditionType.LastCount:
			return CreatureManager.Instance.FindEnemys(1).Count <= mNextGeneratorMetaData.mConditionParam[0];
		case GeneratorMetaData.eConditionType.LastDesignateCount:
			if(mNextGeneratorMetaData.mConditionParam.Count < 2)
			{
				Debug.LogError("Condition Param Count is Error " + mNextGeneratorMetaData.mConditionParam.Count);
				return false;
			}
			return (CreatureManager.Instance.FindCreaturesByMetaID(mNextGeneratorMetaData.mConditionParam[0]).Count <= mNextGeneratorMetaData.mConditionParam[1]);
		case GeneratorMetaData.eConditionType.LastSexCount:
			if(mNextGeneratorMetaData.mConditionParam.Count < 2)
			{
				Debug.LogError("Condition Param Count is Error " + mNextGeneratorMetaData.mConditionParam.Count);
				return false;
			}
			return (CreatureManager.Instance.FindCreaturesBySex(1, mNextGeneratorMetaData.mConditionParam[0]).Count <= mNextGeneratorMetaData.mConditionParam[1]);
		default:
			return true;
		}
	}

	int GetNextWaveMonsterCount()
	{
		if(mNextGeneratorMetaData == null)
			return 0;
		return mNextGeneratorMetaData.mMaxCount;
	}
	
	/// <summary>
	/// Records the wave's start time. Camera index 0 skips the camera step and goes straight to
	/// OnFinishMoveCamera. Otherwise SetCameraInfo calls it back synchronously when camera data
	/// exists.
	/// </summary>
	void StartGenerateMonster()
	{
        if (!string.IsNullOrEmpty(mNextGeneratorMetaData.mWarningMusic))
        {
            AudioManager.PlaySound(mNextGeneratorMetaData.mWarningMusic, 0f);
			StartCoroutine(WaitForBossMusic(mNextGeneratorMetaData.mMusicWaitTime));
        }
		if(mNextGeneratorMetaData == null)
		{
			return;
		}

		mLastWaveGeneratorTime = RunTime;
		if(mNextGeneratorMetaData.mCameraPosIndex == 0)
		{
			OnFinishMoveCamera();
		}
		else
		{
			SetCameraInfo(mNextGeneratorMetaData.mCameraPosIndex, OnFinishMoveCamera);

		}
	}

	/// <summary>
	/// The delay is the wave's mDelayTime plus the camera time plus 1.5. Example: 2 + 1 + 1.5 = 4.5
	/// s. The cooldown and the named schedule both use that same delay, so CanGenerateMonster stays
	/// blocked until GeneratorNextWave runs.
	/// </summary>
	void OnFinishMoveCamera()
	{

		float changeCameraTime = mCameraData != null ? mCameraData.mTime : 0;
		changeCameraTime += 1.5f;
		CheckShowBillboard();
		
		// 设置生成时间
		mGeneratorDelayCD.ExpiredTime = RunTime + mNextGeneratorMetaData.mDelayTime + changeCameraTime;
        BattleSceneScheduleHelper.Instance.ScheduleOperation(this, "GeneratorNextWave", mNextGeneratorMetaData.mDelayTime + changeCameraTime);
	}

	/// <summary>
	/// A non-zero tip type shows the billboard and pauses the battle, which also stops RunTime.
	/// </summary>
	void CheckShowBillboard()
	{
		if(mNextGeneratorMetaData.mTipsType != 0)
		{
            ShowBillboard();
            BattleScene.IsPause = true;
		}
	}
	
	/// <summary>
	/// The billboard is initialised with the upcoming wave's id and parented under this scene
	/// object.
	/// </summary>
	void ShowBillboard()
	{
		UIBattleBillboard mBillboard = GameObjectHelper.Create<UIBattleBillboard>("UI/MainUI/UIBattleBillboard");
		if (null != mBillboard)
		{
			mBillboard.Init(mNextGeneratorMetaData.mID);
		}
		GameObjectHelper.AddChild(transform, mBillboard.transform, true, true);
	}


	/// <summary>
	/// Invoked by name through BattleSceneScheduleHelper, so renaming it breaks the
	/// "GeneratorNextWave" string. After the last wave, mNextGeneratorMetaData stays null, which
	/// keeps CanGenerateMonster false from then on.
	/// </summary>
	void GeneratorNextWave()
	{
		if(null == mMonsterGenerator)
			return;
		//加入要生成的怪物数据
		if(mNextGeneratorMetaData == null)
		{
			Debug.LogError("Fail to find Generator id: " + SceneMetaData.mGeneratorIDList[mWaveID]);
			return;
		}
		mGenerating = true;
		mMonsterGenerator.AddMonsterList(mNextGeneratorMetaData.mMonsterData);
		
		//设置开始下一波的生成时间
		mWaveID++;
		mNextGeneratorMetaData = null;
		mUIBattleScene.SetWave(mWaveID, mMaxWaveCount);
		if(mWaveID >= SceneMetaData.mGeneratorIDList.Count)
		{
			return;
		}
		
		SetNextGeneratorMetaData();
		// Sets when the next wave may start. Example: at RunTime 60 with an AfterSecond parameter
		// of 20, it may start at 80; every other condition type waits 1 second.
		if(mNextGeneratorMetaData.mConditionType == GeneratorMetaData.eConditionType.AfterSecond)
		{
			if(mNextGeneratorMetaData.mConditionParam.Count > 0)
				mGeneratorNextWaveCD.ExpiredTime = RunTime + mNextGeneratorMetaData.mConditionParam[0];
		}
		else
		{
			mGeneratorNextWaveCD.ExpiredTime = RunTime + 1;
		}
	}

	/// <summary>
	/// Nulls the generator state so the destroyed scene no longer holds wave data or the loader.
	/// </summary>
	void OnDestroy_MonsterGenerator()
	{
		mGeneratorDelayCD = null;
		mGeneratorNextWaveCD = null;
		mNextGeneratorMetaData = null;
		mMonsterGenerator = null;
	}
	/// <summary>
	/// Takes the next-wave data when started, so a later change to it by GeneratorNextWave does
	/// not alter the music played when the wait ends.
	/// </summary>
	public IEnumerator WaitForBossMusic(float time)
	{
		GeneratorMetaData waveData = mNextGeneratorMetaData;
		yield return new WaitForSeconds(time);
		AudioManager.PlayMusic(waveData.mBossMusic);
	}
	#endregion

    #region BattleSceneSkillQueue

    /// <summary>
    /// Skills waiting to fire, each carrying the RunTime at which it becomes due.
    /// </summary>
    private List<UseSkillData> mUseSkills = new List<UseSkillData>();

    /// <summary>
    /// Null data is rejected, so the queue holds no nulls added through this method.
    /// </summary>
    public void AddSkill(UseSkillData data)
    {
        if(data != null)
            mUseSkills.Add(data);
    }

    public void RemoveSkill(UseSkillData data)
    {
        if(mUseSkills.Contains(data))
            mUseSkills.Remove(data);
        if(mUseSkills.Count == 0)
            mUseSkills.Clear();
    }

    /// <summary>
    /// Each due entry is passed to CreateSkill on every frame, because nothing is removed here. The
    /// entry stays until RemoveSkill takes it out. The scan stops at the first null entry.
    /// </summary>
    void UpdateSkill()
    {
        for(int i = 0; i < mUseSkills.Count; i++)
        {
            if(mUseSkills[i] == null)
                return;
            if(RunTime >= mUseSkills[i].mTime)
            {
                mUIBattleScene.CreateSkill(mUseSkills[i]);
            }
        }
    }

	/// <summary>
	/// Empties the queue so skills queued in this battle are not kept after the scene is destroyed.
	/// </summary>
	void OnDestroy_Skill()
	{
		mUseSkills.Clear();
	}

    #endregion
}
