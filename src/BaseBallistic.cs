using UnityEngine;

/// <summary>
/// 弹道基类
/// </summary>
public abstract class BaseBallistic : MonoBehaviour
{

    protected PlayerSkill_Marine mSkill;
    protected ICreature mTarget;
    protected AnimationCurve mCurve;
    protected Vector3 mBeginPos;
    protected bool mIsLeft;
    protected bool mFlag;

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="target"></param>
    public abstract void InitData(PlayerSkill_Marine skill, ICreature target, bool isLeft);

    /// <summary>
    /// 弹道结束
    /// </summary>
    protected abstract void OnBallisticOver();

    /// <summary>
    /// 计算对象的朝向方向
    /// </summary>
    /// <param name="vec"></param>
    /// <returns></returns>
    protected float CaluRotation(Vector3 vec)
    {
        // The sign follows whether the target is above this object: angles below the x axis come
        // out negative, e.g. a target straight down gives -90.
        bool flag = vec.y > transform.position.y;
        float angle = Vector2.Angle(vec - transform.position, Vector2.right);
        return !flag ? -angle : angle;
    }
}
