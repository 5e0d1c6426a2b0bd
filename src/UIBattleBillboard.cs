/*
 * Shows a pre-battle tip panel for one generator and resumes the battle when it is clicked. Init
 * fills two icons and a localized text from that generator's metadata and binds a click on the
 * board texture. On Start the panel drops in from 500 units above its placed position. Clicking
 * the board unpauses the battle and destroys the panel.
 */
using UnityEngine;
using LitJson;
using System;
using DG.Tweening;

public class UIBattleBillboard : UIBasePanel
{
	public const string PATH = "UI/MainUI/UIBattleBillboard";

	public UITexture mBoard;
	public UILabel mLabel;
	public UISprite mSprite1;
	public UISprite mSprite2;

	public GeneratorMetaData mGeneratorMetaData;

	public void Init(int nGeneratorID)
	{
		mGeneratorMetaData = GeneratorMetaDataManager.Instance.GetMetaData(nGeneratorID);
		if (mGeneratorMetaData == null)
		{
			Debug.LogError("Fail to Find GeneratorMetaData :" + nGeneratorID);
			return;
		}
		// Both icon slots read indices 0 and 1 below, so fewer than two entries aborts before any
		// widget is filled.
		if (mGeneratorMetaData.mTipsIcon.Count < 2)
		{
			Debug.LogError("mGeneratorMetaData.mTipsIcon.count < 2");
			return;
		}

		//图标
		if (null != mSprite1)
		{
			mSprite1.spriteName = mGeneratorMetaData.mTipsIcon[0];
		}
		if (null != mSprite2)
		{
			mSprite2.spriteName = mGeneratorMetaData.mTipsIcon[1];
			mSprite2.MakePixelPerfect();
		}
		if (null != mLabel)
		{
			mLabel.text = LocalizationHelper.GetValue(mGeneratorMetaData.mTipsContent);
		}

		if (null != mBoard)
		{
			UIEventTrigger triggers = mBoard.transform.gameObject.AddComponent<UIEventTrigger>();
			// The handler is bound by its method name as a string, so renaming OnClickEvent breaks
			// the click without a compile error.
			var eventDelegate = new EventDelegate(this, "OnClickEvent");
			EventDelegate.Add(triggers.onClick, eventDelegate);
		}
	}

    public void Start()
    {
        enabled = false;
        transform.position += new Vector3(0, 500, 0);
        transform.gameObject.SetActive(true);
		// The target is computed after the upward offset, so the tween ends exactly where the
		// panel was placed, and only then does OnMoveEnd re-enable the component.
		transform.DOMove(transform.position - new Vector3(0,500,0), 1.0f).SetEase(Ease.OutCubic).OnComplete(() => { OnMoveEnd(); });
    }

	void OnMoveEnd()
	{
		enabled = true;
	}

	public void OnClickEvent()
	{
		//开始战斗
		BattleScene.IsPause = false;
		GameObject.Destroy(transform.gameObject);
	}

	void Destroy()
	{
        mBoard = null;
		mLabel = null;
		mSprite1 = null;
		mSprite2 = null;

		mGeneratorMetaData = null;
	}
}
