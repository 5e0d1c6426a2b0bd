/*
 * Drives a creature's Animator through an AnimatorOverrideController whose clips come from
 * animation metadata. InitAnimation loads the base controller, puts a clip into each listed state
 * slot through SetClip, records each clip's length under the state name, and only then assigns the
 * controller and applies the current speed. PlayAnimation cross-fades to a state by its enum name
 * and schedules one pending callback through ScheduleHelper, timed by the recorded clip length.
 * Speed is kept as a multiple of the base speed in CurrentSpeed and reaches the Animator only
 * through InitAnimationSpeed.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class IAnimation : MonoBehaviour
{
    public enum eAnimationStateName
    {
        Stand,
        Born,
        Move,
        Attack,
        Skill,
        Hitted01,
        Hitted02,
        HitDownForward, 
        HitDownBack,
        HitBack,
        FallLie,
        FallLay,
        PullLeft,
        PullRight,
        PullClimb,
        PullHitted,
        Fall,
        StumpForward,
        StumpBack,
        CrushBack,
        Crush,
        DeadForward,
        DeadBack,
        StandUp,
        ClimbUp,
    }
    public enum eCreatureState
    {
        Stand,
        Born,
        Move,
        Hitted,
        Attack,
        Skill,
        Behaviour,
        HitDown,
        HitBack,
        HitFall,
        StandUp,
        Fall,
        Pull,
        Dead,
        Stump,
    }
    public const int HIT_ANIMATION_COUNT = 2;

    protected Animator mAnimator;
    private AnimatorOverrideController mController;
    private VoidDelegate mCallBack;
    /// <summary>
    /// Base playback speed set by InitAnimation(int, float); speed changes are multiples of it.
    /// </summary>
    protected float mAnimationSpeed =1;
    /// <summary>
    /// Clip length in seconds keyed by the state enum name, used to time callbacks.
    /// </summary>
    private Dictionary<string, float> mAnimationLength = new Dictionary<string, float>();

    protected float CurrentSpeed
    {
        set;
        get;
    }
    public bool InitAnimation(int animationID,float animationSpeed)
    {
        // Both speeds are set before the metadata lookup, so they change even when loading fails;
        // the metadata overload sets no speed of its own.
        mAnimationSpeed = animationSpeed;
        CurrentSpeed = mAnimationSpeed;
        AnimationMetaData metaData = AnimationMetaDataManager.Instance.GetMetaData(animationID);
        if (null == metaData)
        {
            Debug.LogError(" Fail to Load Animation MetaData : " + animationID);
            return false;
        }
        return InitAnimation(metaData);
    }
    public bool InitAnimation(AnimationMetaData metaData)
    {
        if (null == mAnimator)
        {
            mAnimator = GetComponent<Animator>();
        }
        if (null == metaData)
        {
            Debug.LogError("Animation MetaData is NULL");
            return false;
        }

        // The controller is assigned to the Animator only after every required clip loads, so any
        // failure returns false and leaves the previous controller in place.
        mController = new AnimatorOverrideController();
        mController.runtimeAnimatorController = R.Load(R.Animator) as RuntimeAnimatorController;
        if (null == mController)
        {
            Debug.LogError("AnimatorOverrideController is NULL");
            return false;
        }
        //Stand
        if (!SetClip(eAnimationStateName.Stand, metaData.mStand))
        {
            return false;
        }
        //Spawn
        if (metaData.mBorn.Count > 0 && !string.IsNullOrEmpty(metaData.mBorn[0]))
        {
            if (!SetClip(eAnimationStateName.Born, metaData.mBorn))
            {
                return false;
            }
        }
       
        //Move
        if (!SetClip(eAnimationStateName.Move, metaData.mMove))
        {
            return false;
        }
        //Attack
        if (!SetClip(eAnimationStateName.Attack, metaData.mAttack))
        {
            return false;
        }

        if (!SetClip(eAnimationStateName.FallLie, metaData.mFallLie))
        {
            return false;
        }
        if (!SetClip(eAnimationStateName.FallLay, metaData.mFallLay))
        {
            return false;
        }
        //Skill
        if (!SetClip(eAnimationStateName.Skill, metaData.mSkill))
        {
            return false;
        }
        //Hurt
        if (!SetClip(eAnimationStateName.Hitted01, metaData.mHitted))
        {
            return false;
        }
        //Hit Down Back
        if (!SetClip(eAnimationStateName.HitDownBack, metaData.mHitDownBack))
        {
            return false;
        }
		//Hit Down Forward
		if (!SetClip(eAnimationStateName.HitDownForward, metaData.mHitDownForward))
        {
            return false;
        }
        //Hit Back
        if (!SetClip(eAnimationStateName.HitBack, metaData.mHitBack))
        {
            return false;
        }
        //Fall
        if (!SetClip(eAnimationStateName.Fall, metaData.mFall))
        {
            return false;
        }
        if (!SetClip(eAnimationStateName.StandUp, metaData.mStandUp))
        {
            return false;
        }
        if (!SetClip(eAnimationStateName.ClimbUp, metaData.mClimbUp))
        {
            return false;
        }
        mAnimator.runtimeAnimatorController = mController;
        InitAnimationSpeed();
        return true;
    }
    public bool SetClip(eAnimationStateName type, List<string> paths)
    {
        // One path is picked at random from the list, so creatures sharing metadata can get
        // different clips.
        string path = RandomHelper.RandomFromList<string>(paths);
        if (string.IsNullOrEmpty(path))
        {
            Debug.LogError("type :" + type + " , animationpath is null " + paths.Count);
            return false;
        }
        return SetClip(type, path);
    }
    public bool SetClip(eAnimationStateName type, string animationPath)
    {
        Object obj = Resources.Load(animationPath);
        if (null == obj)
        {
            Debug.LogWarning("Animation is NULL : " + type + " , " + animationPath);
            // A missing clip falls back to the default attack clip with a warning instead of
            // failing.
            obj = R.Load(R.Model.Default.Attack);
        }
        AnimationClip clip = obj as AnimationClip;
        if (null == clip)
        {
            Debug.LogError(type + " , " + animationPath);
            return false;
        }

        // The enum name is the override key, for example Hitted01 becomes "Hitted01", so it must
        // match a clip name in the base controller.
        string strKey = type.ToString();
        mController[strKey] = clip;
        // Setting a state again replaces its recorded length, so the last clip set wins.
        if (mAnimationLength.ContainsKey(strKey))
        {
            mAnimationLength.Remove(strKey);
        }
        mAnimationLength.Add(strKey , clip.length);
        return true;
    }
    public void OnAnimatorDestroy()
    {
        // After this, PlayAnimation adds no clip length and callbacks fire after delayTime alone.
        mAnimationLength.Clear();
    }
    public void PlayAnimation(eAnimationStateName animation, float delayTime, VoidDelegate callBack, float time = 0.2f)
    {
        if (null != mAnimator)
        {
            // Cross-fades by state name over the given time, 0.2 seconds by default.
            mAnimator.CrossFade(animation.ToString(), time);
			// The callback fires after the clip's full length plus delayTime. States that were
			// never set add no clip length.
			float length;
			// For example, a Stand clip of 1.5 seconds with delayTime 0.2 schedules the callback
			// at 1.7 seconds.
			if (mAnimationLength.TryGetValue(animation.ToString(), out length))
			{
				delayTime += length;
			}
            mAnimator.SetBool("Waiting", true);
        }
        // Only one callback can be pending: a new one replaces the old and its schedule is
        // cancelled. With no Animator, the callback still fires after the raw delayTime.
        if (null != callBack)
        {
            mCallBack = callBack;
            ScheduleHelper.CancelScheduleOperation(this, "WaitForDoSomething");
            ScheduleHelper.ScheduleOperation(this, "WaitForDoSomething", delayTime);
        }
    }
    protected void ClearCallBack()
    {
        // A schedule already running still calls WaitForDoSomething, which then does nothing.
        mCallBack = null;
    }
    /// <summary>
    /// Called by name through ScheduleHelper, so renaming it breaks callbacks.
    /// </summary>
    void WaitForDoSomething()
    {
        if (mCallBack != null)
        {
            mCallBack();
        }
    }

    public void SetAnimationSpeed(eAnimationStateName type ,float speed, float delayTime)
    {
        // Scales relative to the base speed, for example base 1.2 and speed 0.5 give 0.6; the
        // Animator is not updated here.
        CurrentSpeed = (mAnimationSpeed * speed);
    }
    public void SetAnimationSpeed(float speed)
    {
        CurrentSpeed = (mAnimationSpeed * speed);
    }
    public void ClearAnimationSpeed()
    {
        // Resets to the base speed and applies it straight away.
        CurrentSpeed = mAnimationSpeed;
        InitAnimationSpeed();
    }

    private void InitAnimationSpeed()
    {
        // Needs mAnimator to be set, which InitAnimation(AnimationMetaData) does first.
        mAnimator.speed = CurrentSpeed;
    }
}
