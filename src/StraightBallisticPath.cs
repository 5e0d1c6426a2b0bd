/*
 * Flies a projectile straight to a target with an accelerating ease, then reports damage at the
 * target's cached local position and destroys itself.
 */
using UnityEngine;
using DG.Tweening;

public class StraightBallisticPath : BaseBallistic
{
	private float mDurationTime;
	//记录缓存一下目标点
	private Vector3 mLocalPos;

	// 初始化参数
	public override void InitData (PlayerSkill_Marine skill, ICreature target, bool isLeft)
	{
		mDurationTime = 0.5f;
		mSkill = skill;
		mTarget = target;
		mLocalPos = target.transform.localPosition;
		mBeginPos = this.transform.position;
		StartMovement ();
	}
		
	// 开始移动
	private void StartMovement ()
	{
		var rotation = CaluRotation (mTarget.transform.position);
		transform.localRotation = Quaternion.Euler (0, 0, rotation);
		// The destination is fixed when the tween starts, so later target movement is not
		// followed.
		transform.DOMove (mTarget.transform.position, mDurationTime).SetEase (Ease.InCubic).OnComplete (() => {
			OnBallisticOver ();}
		);
	}

	protected override void OnBallisticOver ()
	 {
		Destroy (gameObject);
		mSkill.OnEffectDamage (mLocalPos);
	} 

}
