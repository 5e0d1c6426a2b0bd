/*
 * Shared state for the message root: panel references, the list of live hint objects and the
 * stored dialog callbacks. Each click handler hides the dialog panel first and then calls its
 * callback if one is set. Callbacks are not cleared after use, so they stay stored until the next
 * ShowDialog replaces them.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIRootManager : MonoBehaviour
{
	public const string UIPATH = "UI/MainUI/UIMessageRoot";

	public  UIPanel mDiaglogPanel;

	public Transform mHintRoot;
	public UIHintPanel mHintPanel;

	public GameObject mWaitPanel;

	protected  List<GameObject> mHintList = new List<GameObject>();

	public VoidDelegate mCallBack;
	
	public VoidDelegate mSureButtonCB;
	public VoidDelegate mCancleButtonCB;


	public	void AddChild(GameObject obj)
	{
		mHintList.Insert(0,obj);
		CheckHintPos();
		obj.SetActive(true);
	}

	public  void RemoveChild(GameObject obj)
	{
		if(mHintList.Contains(obj))
		{
			mHintList.Remove(obj);
			GameObject.Destroy(obj);
		}
	}

	public void OnBtnClick()
	{
		mDiaglogPanel.gameObject.SetActive(false);	
		if(mCallBack != null)
		{
			mCallBack();
		}
	}

	public void OnSureBtnClick()
	{
		mDiaglogPanel.gameObject.SetActive(false);	
		if(mSureButtonCB != null)
		{
			mSureButtonCB();
		}
	}

	public void OnCancleBtnClick()
	{
		mDiaglogPanel.gameObject.SetActive(false);	
		if(mCancleButtonCB != null)
		{
			mCancleButtonCB();
		}
	}

	void CheckHintPos()
	{
		for(int i =0; i < mHintList.Count;i++)
		{
			// Index 0, the newest hint, sits at y 150; index 2 sits at 150 + 70 = 220, so older
			// hints move upward.
			mHintList[i].transform.localPosition = new Vector3(0,150+35*i,0);
		}
	}
}
