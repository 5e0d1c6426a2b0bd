/*
 * Drives a rocket whose flight is played by one of four Animator clips, after which an animation
 * frame event hands control to DOTween for a straight dive onto the target. InitData caches the
 * target's local and world positions and picks the clip. OnAttackEvent removes the Animator, then
 * turns and moves the rocket to the cached point. OnBallisticOver reports damage there and
 * destroys the parent root. While the Animator exists, Update freezes and resumes it with the
 * battle's pause flag. CreateTweenPath and Test build a TweenPath route that also ends in
 * OnBallisticOver.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

/// <summary>
/// 火箭弹弹道, 使用 tweenpath 和 animatioonClip
/// </summary>
public class RocketBallisticPath : BaseBallistic
{
	public bool mTest;

	private Vector3 mLocalPos;
	// 对象移动前position参数记录
	private Vector3 mTargetPos;

	private TweenPath mTweenPath;
	private float mDuration;

	private Animator mAnimator;
	private Transform mRoot;

	private void Awake ()
	{
		// The rocket sits under a root object, which is destroyed on impact and whose local
		// position is used to compute the dive offset.
		mRoot = transform.parent;
		mAnimator = GetComponent<Animator> ();
	}

	private void Update ()
	{
		CheckPause ();
	}

	void CheckPause ()
	{
		if (null == mAnimator)
			return;

		if (BattleScene.IsPause && mAnimator.speed == 1f) {
			mAnimator.speed = 0f;
		} else if (!BattleScene.IsPause && mAnimator.speed == 0f) {
			mAnimator.speed = 1f;
		}
	}

	// 目标方向， 角度4种
	public override void InitData (PlayerSkill_Marine skill, ICreature target, bool isLeft)
	{	
		mSkill = skill;
		mTarget = target;
		mIsLeft = isLeft;
		mDuration = 0.3f;

		// 公共 ,弹道的起点一定是中心， 重点是人
		mLocalPos = target.transform.localPosition;
		mTargetPos = target.transform.position;

		// 用X距离长短判断
		var absX = Mathf.Abs (mLocalPos.x - transform.localPosition.x);

		// 四个弹道动画
		if (mIsLeft) {
			// Example: facing left with the target 10 units away on x plays path_4; at 5 units
			// away it plays path_3.
			if (absX > 8f) {
				mAnimator.Play ("path_4");
			} else {
				mAnimator.Play ("path_3");
			}
		} else {
			if (absX > 8f) {
				mAnimator.Play ("path_2");
			} else {
				mAnimator.Play ("path_1");
			}
		}
	}

	void Test ()
	{
		// 初始化, 弹道拐点
		mTweenPath = GetComponent<TweenPath> ();
		if (mIsLeft) {
			for (int i = 0; i < mTweenPath._pathPoints.Count; i++) {
				mTweenPath._pathPoints [i] = new Vector3 (-mTweenPath._pathPoints [i].x, mTweenPath._pathPoints [i].y, mTweenPath._pathPoints [i].z);
			}
		}
		// 添加目标点
		mTweenPath._pathPoints.Add (mTarget.transform.position);

		EventDelegate.Add (mTweenPath.onFinished, OnBallisticOver);

		mTweenPath.InitData ();	
	}

	/// <summary>
	/// 创建弹道
	/// </summary>
	private void CreateTweenPath ()
	{
		// 曲线
		// 初始化, 弹道拐点
		mTweenPath = GetComponent<TweenPath> ();  
		if (null == mTweenPath)
			mTweenPath = this.gameObject.AddComponent<TweenPath> ();

		List<Vector3> ballisticFlexPointList = new List<Vector3> ();
		ballisticFlexPointList.Add (new Vector3 (transform.position.x, transform.position.y, -1f));
		// The bend points are fixed coordinates mirrored on x by side, starting at the current
		// position and ending at the target's world position at build time.
		ballisticFlexPointList.Add (new Vector3 (mIsLeft ? -0.5f : 0.5f, -0.6f, -1f));
		ballisticFlexPointList.Add (new Vector3 (mIsLeft ? -0.89f : 0.89f, -0.4f, -1f));
		ballisticFlexPointList.Add (new Vector3 (mIsLeft ? -1.1f : 1.1f, -0.23f, -1f));
		ballisticFlexPointList.Add (new Vector3 (mIsLeft ? -1.18f : 1.18f, 0f, -1f));
		ballisticFlexPointList.Add (new Vector3 (mIsLeft ? -0.82f : 0.82f, 0.15f, -1f));
		ballisticFlexPointList.Add (new Vector3 (mIsLeft ? -0.47f : 0.47f, 0.05f, -1f));
		ballisticFlexPointList.Add (new Vector3 (mIsLeft ? -0.61f : 0.61f, -0.26f, -1f));
		ballisticFlexPointList.Add (mTarget.transform.position);

		mTweenPath._pathPoints = ballisticFlexPointList;
		mTweenPath.duration = mDuration;

		// 旋转
		transform.localRotation = Quaternion.Euler (0, 0, CaluRotation (mTweenPath._pathPoints [1]));

		EventDelegate.Add (mTweenPath.onFinished, OnBallisticOver);
		mTweenPath.InitData ();	

	}

	// 到达最高点时候，动画攻击播放帧事件，执行吸附特效
	public void OnAttackEvent ()
	{
		// Removing the Animator stops the clip from overwriting the transform, so the tweens below
		// can move it.
		Destroy (mAnimator);
		var rotation = CaluRotation (mTargetPos);
		var pos  = mLocalPos - mRoot.transform.localPosition;
		this.transform.DOLocalRotate (new Vector3 (0f, 0f, rotation), 0.2f).SetEase (Ease.OutCirc);
		this.transform.DOLocalMove (pos, mDuration)
			.SetEase (Ease.Linear)
			.OnComplete (() => {
				OnBallisticOver ();
			});
	}

	protected override void OnBallisticOver ()
	{	
		// Damage is reported at the target position cached in InitData, not at where the target is
		// now.
		mSkill.OnEffectDamage (mLocalPos);
		Destroy (mRoot.gameObject);
	}

}
