/*
 * Sets up an object's Animator to play a stand clip: an animation ID is looked up to get metadata,
 * a new AnimatorOverrideController is built over the base controller from R.Animator, one randomly
 * chosen stand path becomes the Stand state's clip, and only then is the controller given to the
 * Animator. SetClip writes into mController, so InitAnimation must have run first.
 */
using UnityEngine;
using System.Collections.Generic;

public class IdleAnimation : MonoBehaviour {

    private Animator mAnimator;

    private AnimatorOverrideController mController;

    public bool InitAnimation(int animationID, float animationSpeed)
    {
        AnimationMetaData metaData = AnimationMetaDataManager.Instance.GetMetaData(animationID);
        if (metaData == null)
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
            // The Animator is looked up once and cached, so later calls reuse it.
            mAnimator = GetComponent<Animator>();
        }

        if (metaData == null)
        {
            Debug.LogError("Animation MetaData is NULL");
            return false;
        }
        mController = new AnimatorOverrideController();
        mController.runtimeAnimatorController = R.Load(R.Animator) as RuntimeAnimatorController;

        if (null == mController)
        {
            Debug.LogError("AnimatorOverrideController is NULL");
            return false;
        }

        if (!SetClip(IAnimation.eAnimationStateName.Stand, metaData.mStand))
            return false;

        // This assignment comes after the Stand clip succeeds, so a failed load leaves the
        // Animator's current controller untouched.
        mAnimator.runtimeAnimatorController = mController;

        return true;
    }

    public bool SetClip(IAnimation.eAnimationStateName type, List<string> paths)
    {
        string s = RandomHelper.RandomFromList(paths);
        // A null or empty pick fails the call, and the log shows how many paths the list held.
        if( string.IsNullOrEmpty(s) )
        {
            Debug.LogError("type :" + type + " , animationpath is null " + paths.Count);
            return false;
        }
        
        return SetClip(type, s);
    }

    public bool SetClip(IAnimation.eAnimationStateName type, string animationPath)
    {
        Object obj = Resources.Load(animationPath);
        if (null == obj)
        {
            Debug.LogWarning("Animation is NULL : " + type.ToString() + " , " + animationPath);
            // A missing clip only warns and falls back to the default attack clip, so the state
            // still gets a clip.
            obj = R.Load(R.Model.Default.Attack);
        }

        AnimationClip clip = obj as AnimationClip;
        if (null == clip)
        {
            Debug.LogError(type.ToString() + " , " + animationPath);
            return false;
        }


        string name = type.ToString();
        // The enum name is the override key, so it must match a clip name in the base controller.
        mController[name] = clip;
        return true;
    }
}
