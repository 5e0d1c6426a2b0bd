/*
 * Reveals a newly gained role after a battle in timed steps. InitRole caches the battle result,
 * fills the name and image and hides them, then schedules StartEffect 0.5 s later. StartEffect
 * places an effect prefab under the panel and schedules ShowRole after 1 s. ShowRole reveals the
 * widgets, runs the static callback and schedules ShowRoleEffect. Closing hands the cached result
 * to the battle scene's win window.
 */
using UnityEngine;

public class UINewRolePanel : UIBasePanel
{
    public const string PATH = "UI/MainUI/UINewRolePanel";
    public const string PATH2 = "UI/MainUI/UINewRolePanel2";
    public UILabel mRoleName;
    public UISprite mRoleSprite;
    public UIButton mButton;
    public Transform mEffect;

    public static VoidDelegate mGetNewRoleCB = null;

    private Message_BattleResult.MessageResult mMessageCache;
    private int mRoleID;


	public void InitRole(int nID, int nLevel, Message_BattleResult.MessageResult message)
    {
		mMessageCache = message;
		MarineMetaData data = MarineMetaDataManager.Instance.GetMetaData(nID);
        mRoleID = nID;

	    // An unknown role ID stops here with the widgets unchanged and nothing scheduled.
	    if(null == data)
	    {
		    LoggerHelper.Error("Fail to Find MarineMetaData ID : " + nID);
		    return;
	    }
		mRoleName.text = data.mName;
		mRoleName.transform.gameObject.SetActive(false);
		mRoleSprite.spriteName = data.mRoleImage;
		mRoleSprite.transform.gameObject.SetActive(false);
		// The sprite is sized to its new image while hidden, so it appears at the right size.
		mRoleSprite.MakePixelPerfect();
		mRoleSprite.transform.gameObject.SetActive(false);
		mButton.transform.gameObject.SetActive(false);

		ScheduleHelper.ScheduleOnlyOperation(this, "StartEffect", 0.5f);
	}

	#region 特效触发
	private void StartEffect()
	{
		GameObject effectObj = GameObjectHelper.InstantiatePrefab("Effect/ui/renwu_huode_ui_effect");

		if (null == effectObj)
		{
			return;
		}

		GameObjectHelper.AddChild(transform, effectObj.transform, true, true);

		ScheduleHelper.ScheduleOnlyOperation(this, "ShowRole", 1.0f);
	}
	private void ShowRole()
	{

		mRoleName.transform.gameObject.SetActive(true);
		mRoleSprite.transform.gameObject.SetActive(true);
		mRoleSprite.transform.gameObject.SetActive(true);
		mButton.transform.gameObject.SetActive(true);
		if (mGetNewRoleCB != null)
		{
			mGetNewRoleCB();
			// Cleared right after it runs, so each assignment fires at most once.
			mGetNewRoleCB = null;
		}

		ScheduleHelper.ScheduleOnlyOperation(this, "ShowRoleEffect", 1.0f);
    }

    private void ShowRoleEffect()
    {
        mEffect.gameObject.SetActive(true);
    }

	public void OnCloseBtnClick()
	{
		HidePanel();

		if (null != BattleScene.Instance)
		{
			BattleScene.Instance.UIBattleScene.OpenWinWindow(mMessageCache);
		}
    }

	#endregion

    public override void OnDestroy()
    {
        base.OnDestroy();

        mRoleName = null;
        mRoleSprite = null;
        mButton = null;
        mEffect = null;
        // Because the field is static, clearing it here also drops a callback set for any other
        // instance.
        mGetNewRoleCB = null;
    }
}
