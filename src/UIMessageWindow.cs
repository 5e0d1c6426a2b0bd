/*
 * Message root built lazily from the UIPATH prefab the first time Instance is read, then used to
 * show a one-button dialog, a confirm/cancel dialog, stacked hint panels or a timed wait panel.
 * Each Show method switches which children are visible and stores its callbacks in the base-class
 * fields, which the base click handlers invoke later. Destroying the object clears the static
 * reference, so the next Instance read builds a new one.
 */
using UnityEngine;

public class UIMessageWindow : UIRootManager
{
	private static UIMessageWindow instance;
		
	public UILabel mContent;

	public UIButton mButton;

	public UIButton mSureBtn;
	public UIButton mCancleBtn;

	public static UIMessageWindow Instance
	{
		get
		{
			// If Create fails, instance stays null and the getter returns null.
			if(null == instance)
			{
				Create();
			}
			return instance;
		}
	}

	public static void Create()
	{
		instance = GameObjectHelper.Create<UIMessageWindow>(UIPATH);
		
		if(null == instance)
		{
			Debug.LogError("Fail to SetUp UIMessageWindow");
			return;
		}
		
		instance.transform.position = new Vector3(1000f, 1000f, 0);
	}
	
	public  void ShowDialog(string content,VoidDelegate callBack)
	{
		mDiaglogPanel.gameObject.SetActive(true);
		mButton.gameObject.SetActive(true);
		mSureBtn.gameObject.SetActive(false);
		mCancleBtn.gameObject.SetActive(false);
		mWaitPanel.SetActive(false);
		mContent.text = content;
		mCallBack = callBack;
	}

	public void ShowDialog(string content,VoidDelegate sure,VoidDelegate cancle)
	{
		mDiaglogPanel.gameObject.SetActive(true);
		mSureBtn.gameObject.SetActive(true);
		mCancleBtn.gameObject.SetActive(true);
		mButton.gameObject.SetActive(false);
		mWaitPanel.SetActive(false);
		mContent.text = content;
		mSureButtonCB = sure;
		mCancleButtonCB = cancle;
	}
	
	public void ShowHint(string content,VoidDelegate callBack)
	{
		if(mHintList.Count >= 5)
		{
			// AddChild inserts at index 0, so the last entry is the oldest hint; dropping it
			// before adding keeps at most five hints.
			RemoveChild(mHintList[mHintList.Count-1]);
		}

		UIHintPanel panel = GameObject.Instantiate(mHintPanel) as UIHintPanel;
		panel.transform.parent = mHintRoot;
		panel.transform.localScale = Vector3.one;

		AddChild(panel.gameObject);

		panel.Init(content,callBack);
	}
	
	public void ShowWaitPanel(float time)
	{
		mDiaglogPanel.gameObject.SetActive(false);
		mHintPanel.gameObject.SetActive(false);

		mWaitPanel.SetActive(true);
		// The string must match the HideWaitPanel method name, so renaming that method means
		// changing this string too.
		ScheduleHelper.ScheduleOnlyOperation(this, "HideWaitPanel", time);
	}

	public void HideWaitPanel()
	{
		mWaitPanel.SetActive(false);
	}

	void OnDestroy()
	{
		instance = null;
		
		mDiaglogPanel.gameObject.SetActive(false);
		
		mButton.gameObject.SetActive(false);
		mSureBtn.gameObject.SetActive(false);
		mCancleBtn.gameObject.SetActive(false);

		mHintPanel.gameObject.SetActive(false);
		
		mWaitPanel.SetActive(false);
	}
}
