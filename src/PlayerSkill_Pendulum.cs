/*
 * Swings a hanging weight back and forth from the top of the battlefield and knocks back the
 * monsters its attack node touches. PrepareSkillData places the root at the top centre and turns
 * it a quarter turn. PrepareSkillObject builds the line and weight under the root and stretches
 * them to the field height. FixedUpdate counts down the duration, lowers mMaxSpeed and calls Move,
 * which steps a four-phase cycle in mDirection and then calls CaleAttackRange. Move and
 * CaleAttackRange share mSpeed, mDirection and mAttackedMonsterList, and the list is cleared at
 * every phase change, so a monster is hit at most once per phase.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerSkill_Pendulum : IPlayerSkill
{
    public enum eDirection
    {
        LeftTopToDown = 1,
        RightTopToDown = 2,
        DownToLeftTop = 3,
        DownToRightTop = 4,
    }

    /// <summary>
    /// Angular speed. Move turns the root by mSpeed / 100 degrees per step, so a speed of 150 gives
    /// 1.5 degrees.
    /// </summary>
    float mSpeed;
    /// <summary>
    /// This speed is handed to each upswing at the bottom. FixedUpdate lowers it by 6 per second,
    /// so from 150 it reaches zero after 25 seconds, and the swing narrows as it falls.
    /// </summary>
    float mMaxSpeed;
    /// <summary>
    /// Set to 100 on every FixedUpdate step, so mSpeed changes by 100 per second in every phase.
    /// </summary>
    float mAccelerateSpeed;
    float mDuration;

    GameObject mObject;
    /// <summary>
    /// Its position is the centre of the hit test and the place where the disappear effect spawns.
    /// </summary>
    Transform nAttackNode;
    /// <summary>
    /// The start phase matches the quarter turn made in PrepareSkillData: the weight starts raised
    /// and swings down first.
    /// </summary>
    eDirection mDirection = eDirection.RightTopToDown;
    List<ICreature> mAttackedMonsterList = new List<ICreature>();
    /// <summary>
    /// X scale of the NGUI root, read at the end of PrepareSkillObject. It scales the hit radius
    /// and stays 1 if setup stops early.
    /// </summary>
    float mRootSize = 1.0f;
    
    protected override void PrepareSkillData()
    {
        mDuration = mSkillConfigData.mSkillDuration;
        mSpeed = 0.0f;
        mMaxSpeed = 150;
        transform.gameObject.name = "Skill_" + mSkillID;
        transform.position = PrepareBornPosition();
        // After a 90-degree turn about z, the z component of the rotation quaternion is about
        // 0.707. The RightTopToDown phase keeps turning until that value falls to zero or below.
        transform.Rotate(Vector3.forward * 90);                   
    }

    /// <summary>
    /// Each missing child (xian, baichui, AttackNode) logs an error and stops setup, so later
    /// steps, including nAttackNode and mRootSize, are left unset.
    /// </summary>
    protected override void PrepareSkillObject()
    {
        string  prefabName = mSkillAppearanceData.mSkillAnimation_1;                   
        mObject = GameObjectHelper.InstantiatePrefab(prefabName);
        if ( null == mObject )
        {
            return;
        }
        AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_1);

        GameObjectHelper.AddChild(transform, mObject.transform);
        mObject.transform.localPosition += new Vector3(0, 0, -10);

        Transform xian = GameObjectHelper.GetComponentInChildren<Transform>(mObject, "xian");
        if (null == xian)
        {
            Debug.LogError( " fail find line in pendulum");
            return;
        }

        Transform baichui = GameObjectHelper.GetComponentInChildren<Transform>(mObject, "baichui");
        if (null == baichui)
        {
            Debug.LogError( " fail find pendulum in pendulum");
            return;
        }

        nAttackNode = GameObjectHelper.GetComponentInChildren<Transform>(mObject, "AttackNode");
        if (null == nAttackNode)
        {
            Debug.LogError( " fail find AttackNode in pendulum");
            return;
        }

        Vector3 maxPos = BattleScene.Instance.mTopRight.localPosition;      
        // Line length in pixels is 83.3% of the field height, converted with PixelConversionMeter
        // and truncated to an int. For example, a height of 6 with a factor of 100 gives 499.
        int maxPosY = (int)((maxPos.y - BattleScene.Instance.mButtomLeft.localPosition.y) *  BattleNormal.Define.PixelConversionMeter * 0.833f);
        UITexture tex = xian.GetComponent<UITexture>();
        if (null == tex)
        {
            return;
        }
        // texBai reads the same UITexture from xian as tex, so the uvRect and SetDimensions below
        // act on one texture.
        UITexture texBai = xian.GetComponent<UITexture>();
        if (null == texBai)
        {
            return;
        }

        //UV
        float count = maxPosY / 80;    
        // count comes from integer division, so it is a whole number. For example, 499 / 80 gives
        // 6, and the uvRect repeats the texture 6 times vertically.
        texBai.uvRect = new Rect(0, 0, 1, count);  
        tex.SetDimensions(80, maxPosY);
        // Moves baichui down by every tile but one, converted back to world units. With count 6
        // that is -(480 - 80) / PixelConversionMeter.
        float offsetY = -(count * 80 - 80) / BattleNormal.Define.PixelConversionMeter;
        baichui.localPosition += new Vector3(0, offsetY, 0);
        mRootSize = NGUITools.GetRoot(nAttackNode.gameObject).transform.localScale.x;
    }

    protected override void OnDamage()
    {
    }

    /// <summary>
    /// The disappear effect only appears when both nAttackNode and the effect prefab exist. In
    /// every case the skill's root is destroyed.
    /// </summary>
    protected override void OnSkillEnd()
    {
        mSpeed = 0.0f;
        mMaxSpeed = 150;
        mAccelerateSpeed = 0;
        GameObject disappearEffectObj = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mDisappearEffect);
        // The disappear effect is placed at nAttackNode, so without it or the effect only the root
        // is destroyed.
        if ( null == nAttackNode || null == disappearEffectObj )
        {
            LoggerHelper.Log("Fail to find DisappearEffect : " + mSkillAppearanceData.mSkillID);
            if (null != disappearEffectObj)
            {
                DestroyObject(disappearEffectObj);
            }
            DestroyObject(transform.gameObject);
            return;
        }

        // The effect is parented under the shared skill node rather than this root, so it outlives
        // the DestroyObject call below.
        GameObjectHelper.AddChild(PlayerSkillNode.mInstance.mTransform, disappearEffectObj.transform);
        disappearEffectObj.transform.position = nAttackNode.transform.position;

        DestroyObject(transform.gameObject);
    }

    protected override void UpdateSkill()
    {
    }

    /// <summary>
    /// This method drives the whole skill, since UpdateSkill is empty. While the battle is paused,
    /// the duration, the swing decay and the hits all stop.
    /// </summary>
    void FixedUpdate()
    {
        if (BattleScene.IsPause)
        {
            return;
        }

        if ( null == mTransform )
        {
            return;
        }

        mDuration -= Time.deltaTime;
        if (mDuration <= 0)
        {
            OnSkillEnd();
            return;
        }

        // The decay continues as long as the duration lasts, and it is clamped so the speed never
        // goes negative.
        mMaxSpeed -= Time.deltaTime * 6;
        if (mMaxSpeed <= 0)
        {
            mMaxSpeed = 0;
        }
           
        mAccelerateSpeed = 100;

        // Once mMaxSpeed is zero, the root is snapped upright and neither Move nor CaleAttackRange
        // runs. The pendulum then hangs still and deals no damage until the duration ends.
        if (mMaxSpeed > 0)
        {
            Move(mDirection);
        }
        else
        {
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }

    }

    void Move(eDirection direction)
    {
        switch (direction)
        {
            case eDirection.DownToLeftTop:
                mSpeed -= mAccelerateSpeed * Time.deltaTime;
                if (mSpeed < 0)
                {
                    mAttackedMonsterList.Clear();
                    mSpeed = 0;
                    mDirection = eDirection.LeftTopToDown; 
                }
                else
                {
                    float z = mSpeed / 100;
                    // Turning negative continues the RightTopToDown swing through the bottom and
                    // up the other side.
                    transform.Rotate(Vector3.forward * -z);
                }
                break;
            case eDirection.DownToRightTop:
                mSpeed -= mAccelerateSpeed * Time.deltaTime;
                if (mSpeed < 0)
                {
                    mAttackedMonsterList.Clear();
                    mSpeed = 0;
                    mDirection = eDirection.RightTopToDown;
                }
                else
                {
                    float z = mSpeed / 100;
                    transform.Rotate(Vector3.forward * z);
                }
                break;
            case eDirection.LeftTopToDown:
                mSpeed += mAccelerateSpeed * Time.deltaTime;
                // rotation.z is the quaternion component, not an angle in degrees. Only its sign
                // is tested.
                float tmpZ = transform.rotation.z;
                if (tmpZ >= 0)
                {
                    mAttackedMonsterList.Clear();
                    // The speed at the bottom jumps to mMaxSpeed instead of keeping the
                    // accumulated mSpeed, so each swing's height follows the decaying maximum.
                    mSpeed = mMaxSpeed;
                    mDirection = eDirection.DownToRightTop;
                }
                else
                {
                    float z = mSpeed / 100;
                    transform.Rotate(Vector3.forward * z);
                }
                break;

            case eDirection.RightTopToDown:
                mSpeed += mAccelerateSpeed * Time.deltaTime;
                float rotate = transform.rotation.z;

                if (rotate <= 0)
                {
                    mAttackedMonsterList.Clear();
                    mSpeed = mMaxSpeed;
                    mDirection = eDirection.DownToLeftTop;
                }
                else
                {
                    float z = mSpeed / 100;
                    transform.Rotate(Vector3.forward * -z);
                }
                break;
            default:
                break;
        }
        // Receives the phase after any switch made above, so the knockback signs follow the new
        // phase.
        CaleAttackRange(mDirection);
    }

    /// <summary>
    /// Only live monsters that are not in HitFall or Pull state are tested. Each one inside the
    /// radius is damaged, knocked back and buffed once per phase.
    /// </summary>
    void CaleAttackRange(eDirection direction)
    {
        foreach (var item in CreatureManager.Instance.CreatureMap)
        {
            if (null == item.Value)
            {
                continue;
            }

            if (item.Value.Camp != (int)eCamp.Monster)
            {
                continue;
            }

            if (item.Value.Dead)
            {
                continue;
            }

            if((item.Value.CreatureState == IAnimation.eCreatureState.HitFall) || (item.Value.CreatureState == IAnimation.eCreatureState.Pull))
            {
                continue;
            }

            Vector3 nspos = nAttackNode.position;
            Vector3 monsterPos = item.Value.transform.position;

            float width = item.Value.GetCreatureSize().x;
            float height = item.Value.GetCreatureSize().y;

            // z is dropped from both points, so depth offsets don't count toward the distance.
            float distance = Vector3.Distance(new Vector3(nspos.x, nspos.y, 0), new Vector3(monsterPos.x, monsterPos.y, 0));

            // The radius is mParameter_1 plus a quarter of width plus height. For example, 20 with
            // a 40 by 60 monster gives 20 + 25 = 45, which is then scaled by PixelConversionMeter
            // and mRootSize.
            float radius = mSkillConfigData.mParameter_1 + (width + height)/2 * 0.5f;
            if (distance <= radius * Define.PixelConversionMeter * mRootSize)
            {                
                if(!mAttackedMonsterList.Contains(item.Value))
                {
                    mAttackedMonsterList.Add(item.Value);

                    // This vector runs from the attack node to the root pivot. Turned 90 degrees
                    // about z, it lies along the swing path.
                    Vector3 nodeToMonster = transform.position - nAttackNode.transform.position;
                    Vector3 tmpDirection = Quaternion.Euler(0, 0, 90) * nodeToMonster;
                    Vector3 normal = tmpDirection.normalized;
                    // x is scaled by a tenth of mSpeed and y by the full mSpeed, so the vertical
                    // part carries ten times the weight.
                    Vector2 forceDirect = new Vector2(normal.x * mSpeed * 0.1f, tmpDirection.normalized.y * mSpeed);
                    // Only the magnitudes are kept, and the signs are set per phase.
                    if (direction == eDirection.DownToLeftTop)
                    {
                        forceDirect = new Vector2(-Mathf.Abs(forceDirect.x), Mathf.Abs(forceDirect.y));
                    }
                    else if (direction == eDirection.DownToRightTop)
                    {
                        forceDirect = new Vector2(Mathf.Abs(forceDirect.x), Mathf.Abs(forceDirect.y));
                    }
                    else if (direction == eDirection.LeftTopToDown)
                    {
                        forceDirect = new Vector2(Mathf.Abs(forceDirect.x), -Mathf.Abs(forceDirect.y));
                    }
                    else if (direction == eDirection.RightTopToDown)
                    {
                        forceDirect = new Vector2(-Mathf.Abs(forceDirect.x), -Mathf.Abs(forceDirect.y));
                    }

                    Battle.OnAttackFixedDamage(Player.GetPlayer, item.Value, CalcSkillDamage(Player.GetPlayer, item.Value, mSkillConfigData.mSkillHurt), eBlindingNodeType.Chest, false, mSkillConfigData.mHurtDelayTime);

                    AudioManager.PlaySound(item.Value.mMonsterAppearanceMetaData.mSkillHitSound);

                    // HitedEffect receives the absolute y, so only the x sign chosen above reaches
                    // it.
                    item.Value.HitedEffect(mSkillConfigData, new Vector3(forceDirect.x, Mathf.Abs(forceDirect.y), 0), eBlindingNodeType.Chest, false);

                    item.Value.HitedBuffEffect(mSkillConfigData);
                }
            }
        }
    }

    /// <summary>
    /// Returns the horizontal midpoint of the scene borders, 0.05 above the top border, at z 0.
    /// </summary>
    Vector3 PrepareBornPosition()
    {
        Vector3 pos;
        Vector3 maxPos = BattleSceneNodeManager.Instance.mRightTopBorder.position;
        pos = new Vector3((maxPos.x + BattleSceneNodeManager.Instance.mLeftBottomBorder.position.x) / 2, BattleSceneNodeManager.Instance.mRightTopBorder.position.y + 0.15f - 0.1f, 0);
        return pos;
    }

    void OnDestroy()
    {
        mObject = null;
        mAttackedMonsterList.Clear();
    }
}
