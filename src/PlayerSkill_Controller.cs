/*
 * Runs a tap-driven skill in one of two modes picked by mSkillClass. In Target mode
 * PrepareSkillData hangs a marker over each on-screen monster. Each tap on a new non-boss monster
 * then lifts it with an effect to a random height and damages it when the tween ends. In Position
 * mode each tap inside the road band spends a charge to place an object, and CheckAttack, repeated
 * from PrepareSkillObject, blows up every placed object that has monsters within mRange.
 * UpdateSkill ends the cast once time or charges run out; StartCD then resets the skill UI, and
 * OnSkillEnd later destroys the skill object.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class PlayerSkill_Controller : IPlayerSkill
{
	public enum eControllerType
	{
		Target = 1,
		Position
	}

	private ICreature mCreature;
	private int mNumber;
	private float mDuration;
	/// <summary>
	/// Height threshold taken from mParameter_2: a tapped monster whose local y is already at or
	/// above it is damaged at once instead of being lifted.
	/// </summary>
	private float mLimitY;
	private float mRange;
	/// <summary>
	/// Set by the first Position placement; until then CheckAttack returns at once, and Target mode
	/// never sets it.
	/// </summary>
	private bool mFlag;
	private List<GameObject> mObjectList = new List<GameObject>();
	private List<GameObject> mTempObjList = new List<GameObject>();
	/// <summary>
	/// Set once when the cast ends, so StartCD runs only once and later taps are ignored.
	/// </summary>
	private bool mEndFlag;
	/// <summary>
	/// Monsters already hit this cast; in Target mode a tapped monster found here is skipped, so
	/// each monster is lifted at most once.
	/// </summary>
	private List<ICreature> mAttackMonsters = new List<ICreature>();
	/// <summary>
	/// Per-tick map from each placed object that found monsters in range to those monsters; it is
	/// replaced with an empty map at the end of every CheckAttack.
	/// </summary>
	private Dictionary<GameObject, List<ICreature>> mTempObjDic = new Dictionary<GameObject, List<ICreature>>();

	protected override void		PrepareSkillData()
	{
		gameObject.name = "Skill_" + mSkillID;
		mDuration = mSkillConfigData.mSkillDuration;
		mNumber = (int)mSkillConfigData.mParameter_1;
		mLimitY = BattleScene.Instance.GetOffSetPos(0f, mSkillConfigData.mParameter_2).y;
		mRange = mSkillConfigData.mParameter_3;

		switch ((eControllerType)mSkillConfigData.mSkillClass)
		{
			case eControllerType.Target:
				List<ICreature> monsters = PlayerSkillManager.GetMonstersInScreen();

				foreach (ICreature c in monsters)
				{
					GameObject obj = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_3);

					if (null == obj)
						return;
					
					Transform node = c.GetBlindingNode(eBlindingNodeType.HeadTop);

					GameObjectHelper.AddChild(node, obj.transform);

					mTempObjList.Add(obj);
				}

				break;
			case eControllerType.Position:
				// Position mode shows the remaining charge count on the skill item; Target mode
				// taps never consume charges.
				mSkillItem.ShowItemNum(mNumber);
				break;
		}
			

		BeginCountDown();

		mFlag = false;
		mEndFlag = false;
	}

	protected override void		PrepareSkillObject()
	{
		InvokeRepeating("CheckAttack", HeightPercent, HeightPercent);
	}

	protected override void		OnDamage()
	{
	}

	protected override void		OnSkillEnd()
	{
		Object.Destroy(mTransform.gameObject);
	}

	protected override void		UpdateSkill()
	{
		if (null == mTransform)
			return;

		// The timer keeps falling after the cast ends, but the mEndFlag return below keeps StartCD
		// from running a second time.
		mDuration -= Time.deltaTime;

		if (mEndFlag)
			return;

		if (mDuration < 0f || mNumber <= 0)
		{
			mEndFlag = true;

			StartCD();
		}
		else if (Input.GetMouseButtonDown(0) || (Input.touches.Length > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
		{
			switch ((eControllerType)mSkillConfigData.mSkillClass)
			{
				case eControllerType.Target:

					if (PlatformHelper.IsPhone)
						mCreature = PlayerSkillManager.GetPressedMonster(Input.touches[0].position);
					else
						mCreature = PlayerSkillManager.GetPressedMonster(Input.mousePosition);
					
					if (null == mCreature)
						return;
					
					if (mAttackMonsters.Contains(mCreature))
						return;

					mAttackMonsters.Add(mCreature);

					OnAttackEffect(mCreature);

					break;
				case eControllerType.Position:
					
					if (PlatformHelper.IsPhone)
						OnAttackByPos(Input.touches[0].position);
					else
						OnAttackByPos(Input.mousePosition);
					break;
			}
		}
	}

	public override void	OnAttackByPos(Vector3 vec)
	{
		Vector3 pos = Camera.main.ScreenToWorldPoint(vec);

		// Taps whose world y falls outside the band between the bottom and top road nodes are
		// dropped without spending a charge.
		if (!CheckPostion(pos.y))
			return;

		// Screen pixels become 0..1 fractions for GetOffSetPos; on a 960x540 screen a tap at (480,
		// 270) becomes (0.5, 0.5).
		vec.x = vec.x / Screen.width;
		vec.y = vec.y / Screen.height;

		vec = BattleScene.Instance.GetOffSetPos(vec.x, vec.y);

		GameObject obj = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_1);

		if (null == obj)
			return;


		if (!mFlag)
			mFlag = true;
		
		mNumber--;

		mSkillItem.ShowItemNum(mNumber);

		mObjectList.Add(obj);

		GameObjectHelper.AddChild(gameObject.transform, obj.transform);

		// The z value follows y, scaled by DEADTODISPLAYER.
		obj.transform.position = new Vector3(vec.x, vec.y, vec.y * DEADTODISPLAYER);

		AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_1);
	}

	bool CheckPostion(float y)
	{
		if (y < BattleSceneNodeManager.Instance.mBottomRoadNode.position.y || y > BattleSceneNodeManager.Instance.mTopRoadNode.position.y)
			return false;

		return true;
	}

	void OnAttackEffect(ICreature creature)
	{
		if (creature.mCreatureMetaData.mMonsterType == MonsterMetaData.eMonsterType.Boss)
			return ;

		GameObject obj = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_1);

		if (null == obj)
			return;

		mObjectList.Add(obj);

		GameObjectHelper.AddChild(gameObject.transform, obj.transform);

		AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_1);

		// The effect sits at the monster's local position, moved one unit toward negative z.
		obj.transform.localPosition = creature.transform.localPosition;
		obj.transform.localPosition += Vector3.back;

		Vector3 currPos = creature.mTransform.localPosition;

		// Monsters already at or above mLimitY skip the tween: the effect is destroyed and the
		// damage is applied at once.
		if (currPos.y >= mLimitY)
		{
			OnMoveEnd(obj);
			OnMoveEnd(creature);
			return ;
		}

		// The target height is a random value between mParameter_4 and mParameter_5, mapped
		// through GetOffSetPos. The effect and the monster both tween there over DEADTODISPLAYER
		// seconds with a cubic ease-in, and the damage lands in OnMoveEnd when the monster's tween
		// completes.
		float posY = BattleScene.Instance.GetOffSetPos(0f, Random.Range(mSkillConfigData.mParameter_4, mSkillConfigData.mParameter_5)).y;

		obj.transform.DOMove(new Vector3(obj.transform.position.x, posY, 0f), DEADTODISPLAYER).SetEase(Ease.InCubic).OnComplete(() => 
		{
			OnMoveEnd(obj);
		});

		if (null != creature)
		{
			AudioManager.PlaySound(creature.mMonsterAppearanceMetaData.mSkillHitSound);

			creature.Hited(ICreature.eHitDirect.Center);

			creature.transform.DOMove(new Vector3(creature.transform.position.x, posY, 0f), DEADTODISPLAYER).SetEase(Ease.InCubic).OnComplete(() => 
			{
				OnMoveEnd(creature);
			});
		}
	}

	void CheckAttack()
	{
		if (!mFlag)
			return;

		// Once the cast has ended and every placed object has exploded, the skill object destroys
		// itself.
		if (mEndFlag && mObjectList.Count == 0)
		{
			OnSkillEnd();
			return ;
		}

		for (int i = 0; i < mObjectList.Count; i++)
		{
			if (mObjectList[i] == null)
				continue;

			// Objects with no monster within mRange stay in mObjectList and are checked again on
			// the next tick.
			List<ICreature> list = PlayerSkillManager.GetMonstersByRange(mObjectList[i].transform.localPosition, mRange, true);

			List<ICreature> temp = new List<ICreature>();

			if (null == list || list.Count == 0)
				continue;

			for (int j = 0; j < list.Count; j++)
			{
				if (!mAttackMonsters.Contains(list[j]))
				{
					mAttackMonsters.Add(list[j]);
					temp.Add(list[j]);
				}
			}

			if (mTempObjDic.ContainsKey(mObjectList[i]))
				mTempObjDic[mObjectList[i]] = list;
			else
				mTempObjDic.Add(mObjectList[i], list);
		}

		// Each object in the map damages every listed monster that exists and is not dead. It then
		// spawns an explosion at its own position and is removed from mObjectList and destroyed;
		// the loop walks the dictionary, not the list it removes from.
		foreach (KeyValuePair<GameObject, List<ICreature>> kp in mTempObjDic)
		{
			for (int i = 0; i < kp.Value.Count; i++)
			{
				if (kp.Value[i] == null)
					continue;
				
				if (kp.Value[i].Dead)
					continue;

				Battle.OnAttackFixedDamage(
					Player.GetPlayer,
					kp.Value[i],
					CalcSkillDamage(Player.GetPlayer, kp.Value[i], mSkillConfigData.mSkillHurt),
					eBlindingNodeType.Chest,
					false, mSkillConfigData.mHurtDelayTime);

				AudioManager.PlaySound(kp.Value[i].mMonsterAppearanceMetaData.mSkillHitSound);

				kp.Value[i].HitedEffect(
					mSkillConfigData,
					new Vector3(kp.Value[i].transform.position.x - kp.Key.transform.position.x, mSkillConfigData.mForceY, 0f),
					eBlindingNodeType.Chest,
					false);

				kp.Value[i].HitedBuffEffect(mSkillConfigData);
			}

			GameObject obj = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_2);

			if (null == obj)
				return;

			GameObjectHelper.AddChild(gameObject.transform, obj.transform);

			obj.transform.position = kp.Key.transform.position;

			AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_2);

			mObjectList.Remove(kp.Key);
			Object.Destroy(kp.Key);
		}

		mTempObjDic = new Dictionary<GameObject, List<ICreature>>();
	}

	void BeginCountDown()
	{
		mSkillItem.StartUseCD(mDuration);

		BattleScene.Instance.UIBattleScene.CheckSkillForbid(true, mSkillItem);
	}

	void StartCD()
	{
		BattleScene.Instance.UIBattleScene.SetSkillFlag(false);
		BattleScene.Instance.UIBattleScene.CheckSkillForbid(false, mSkillItem);

		mSkillItem.ShowItemNum(0);

		switch ((eControllerType)mSkillConfigData.mSkillClass)
		{
			case eControllerType.Target:
				foreach (GameObject obj in mTempObjList)
				{
					Object.Destroy(obj);
				}
				// Target mode destroys the head markers and ends the skill after DEADTODISPLAYER
				// seconds, the length of the lift tween; Position mode instead waits for
				// CheckAttack to find no objects left.
				Invoke("OnSkillEnd", DEADTODISPLAYER);
				break;
			case eControllerType.Position:
				break;
		}
	}

	void OnMoveEnd()
	{
	}

	void OnMoveEnd(GameObject obj)
	{
		if (mObjectList.Contains(obj))
		{
			mObjectList.Remove(obj);
			Object.Destroy(obj);
		}
	}

	void OnMoveEnd(ICreature creature)
	{
		// Only monsters recorded by a tap are damaged, and no knockback force is applied.
		if (mAttackMonsters.Contains(creature))
		{
			Battle.OnAttackFixedDamage(
				Player.GetPlayer,
				creature,
				CalcSkillDamage(Player.GetPlayer, creature, mSkillConfigData.mSkillHurt),
				eBlindingNodeType.Chest,
				false, mSkillConfigData.mHurtDelayTime);

			creature.HitedEffect(
				mSkillConfigData,
				Vector3.zero,
				eBlindingNodeType.Chest,
				false);
		}
	}

	void OnDestroy()
	{
		mAttackMonsters.Clear();
		mObjectList.Clear();
	}
}
