/*
 * Holds pan and zoom state for the main orthographic camera, clamped to border transforms supplied
 * by BattleSceneNodeManager. Awake records the default position and size and places two helper
 * transforms at the screen's bottom-left and top-right world corners. It then derives the allowed
 * range of camera positions by subtracting those corners from the border positions. FingerMove
 * pans by the stored deltas and FingerScale zooms, both writing into mCameraPos and mScaleSize.
 * GetOffSetPos maps fractions of the screen rectangle to world positions.
 */
using UnityEngine;

public class BattleScene_CameraControl : MonoBehaviour
{
	private Transform mLeftBottom;

	private Transform mRightTop;

	private Camera mMainCamera;

	private Vector2 mDLeftBottomLimit;

	private Vector2 mDRightTopLimit;

	private Vector2 mLeftBottomLimit;

	private Vector2 mRightTopLimit;

	[HideInInspector]
	public Transform mLocalLeftBottomTrans;

	[HideInInspector]
	public Transform mLocalRightTopTrans;

	private Vector2 mDLocalLeftBottom;

	private Vector2 mDLocalRightTop;

	private Vector2 mLocalLeftBottom;

	private Vector2 mLocalRightTop;

	private float mX;

	private float mY;

	private float mFingerDistance;

	private Vector2 mCameraPos;

	private Vector2 mDealutCameraPos;

	private float mScaleSize;

	private float mDefaultScaleSize;

	private bool mCanScale;

	public bool mCanControl = true;

	private float mMaxMoveSpeed = 10f;

	private float mMinMoveSpeed = 10f;

	private float mScaleSpeed = 0.001f;

	private float mScaleMax = 1f;

	private float mScaleMin = 0.65f;

	private float mMoveSpeed
	{
		get
		{
			// Interpolates move speed by zoom level. With both speeds set to 10, the zoom term is
			// multiplied by zero and the result is 10.
			return (mMainCamera.orthographicSize - mScaleMin) / (mScaleMax - mScaleMin) * (mMaxMoveSpeed - mMinMoveSpeed) + mMinMoveSpeed;
		}
	}

	private void Awake()
	{
		mLeftBottom = BattleSceneNodeManager.Instance.mLeftBottomBorder;
		mRightTop = BattleSceneNodeManager.Instance.mRightTopBorder;
		mMainCamera = Camera.main;
		mDealutCameraPos = mMainCamera.transform.localPosition;
		mCameraPos = mDealutCameraPos;
		mDefaultScaleSize = mMainCamera.orthographicSize;
		mScaleSize = mDefaultScaleSize;
		// The zoom limits are relative to the starting size. A default of 5 allows sizes from 3.25
		// to 5, so the camera can only zoom in from its start.
		mScaleMax = 1f * mDefaultScaleSize;
		mScaleMin = 0.65f * mDefaultScaleSize;
		mLocalLeftBottomTrans = new GameObject("LocalLeftBottomTrans").transform;
		mLocalRightTopTrans = new GameObject("LocalRightTopTrans").transform;
		GameObjectHelper.AddChild(mMainCamera.transform.parent, mLocalLeftBottomTrans, true, true);
		GameObjectHelper.AddChild(mMainCamera.transform.parent, mLocalRightTopTrans, true, true);
		// Screen corners converted to world space and then read in the camera parent's space give
		// the corners of the view.
		mLocalLeftBottomTrans.position = mMainCamera.ScreenToWorldPoint(Vector3.zero);
		mLocalRightTopTrans.position = mMainCamera.ScreenToWorldPoint(new Vector3((float)Screen.width, (float)Screen.height, 0f));
		mDLocalLeftBottom = (Vector2)mLocalLeftBottomTrans.localPosition;
		mDLocalRightTop = (Vector2)mLocalRightTopTrans.localPosition;
		mLocalLeftBottom = mDLocalLeftBottom;
		mLocalRightTop = mDLocalRightTop;
		mDLeftBottomLimit = mLeftBottom.localPosition;
		mDRightTopLimit = mRightTop.localPosition;
		// Allowed camera positions are the borders inset by the view corners, which keeps the view
		// inside the borders at the default zoom. With the camera starting at the origin, a left
		// border at -20 and a view corner at -8 give a minimum camera x of -12.
		mLeftBottomLimit = mDLeftBottomLimit - mLocalLeftBottom;
		mRightTopLimit = mDRightTopLimit - mLocalRightTop;
		mFingerDistance = 0f;
		mCanScale = true;
	}

	private void Update()
	{
	}

	private void LateUpdate()
	{
	}

	private void FingerMove()
	{
		// The stored deltas are subtracted, then each axis is clamped to the limits computed in
		// Awake.
		mCameraPos.x -= mX;
		mCameraPos.y -= mY;
		mCameraPos.x = ((mCameraPos.x < mLeftBottomLimit.x) ? mLeftBottomLimit.x : mCameraPos.x);
		mCameraPos.x = ((mCameraPos.x > mRightTopLimit.x) ? mRightTopLimit.x : mCameraPos.x);
		mCameraPos.y = ((mCameraPos.y < mLeftBottomLimit.y) ? mLeftBottomLimit.y : mCameraPos.y);
		mCameraPos.y = ((mCameraPos.y > mRightTopLimit.y) ? mRightTopLimit.y : mCameraPos.y);
	}

	private void FingerScale(float delta)
	{
		float num = mScaleSize;
		// A positive delta shrinks the size, which zooms in. A delta of 100 at speed 0.001 lowers
		// the size by 0.1 before clamping.
		num -= delta * mScaleSpeed;
		if (num < mScaleMin)
		{
			num = mScaleMin;
		}
		if (num > mScaleMax)
		{
			num = mScaleMax;
		}
		// The position is corrected with the new size before that size is stored, so the check
		// uses the view extents after zooming.
		RectifyCameraPos(num);
		mScaleSize = num;
	}

	private void RectifyCameraPos(float scalesize)
	{
		// Scales the default corner offsets by the zoom ratio and adds the current position to get
		// the view corners at the candidate size.
		Vector2 cameraLeftBottom = scalesize / mDefaultScaleSize * mDLocalLeftBottom + mCameraPos;
		Vector2 cameraRightTop = scalesize / mDefaultScaleSize * mDLocalRightTop + mCameraPos;
		if (cameraLeftBottom.x < mLeftBottom.transform.localPosition.x)
		{
			// When a view edge passes a border, the position is shifted by the gap and then
			// clamped to the precomputed limits.
			float offset = mLeftBottom.transform.position.x - cameraLeftBottom.x;
			mCameraPos.x -= offset;
			mCameraPos.x = ((mCameraPos.x < mLeftBottomLimit.x) ? mLeftBottomLimit.x : mCameraPos.x);
		}
		if (cameraLeftBottom.y < mLeftBottom.transform.localPosition.y)
		{
			float offset = mLeftBottom.transform.position.y - cameraLeftBottom.y;
			mCameraPos.y -= offset;
			mCameraPos.y = ((mCameraPos.y < mLeftBottomLimit.y) ? mLeftBottomLimit.y : mCameraPos.y);
		}
		if (cameraRightTop.x > mRightTop.transform.localPosition.x)
		{
			float offset = mRightTop.transform.position.x - cameraRightTop.x;
			mCameraPos.x -= offset;
			mCameraPos.x = ((mCameraPos.x > mRightTopLimit.x) ? mRightTopLimit.x : mCameraPos.x);
		}
		if (cameraRightTop.y > mRightTop.transform.localPosition.y)
		{
			float offset = mRightTop.transform.position.y - cameraRightTop.y;
			mCameraPos.y -= offset;
			mCameraPos.y = ((mCameraPos.y > mRightTopLimit.y) ? mRightTopLimit.y : mCameraPos.y);
		}
	}

	public Vector2 GetOffSetPos(float offx, float offy = 0f)
	{
		// An offx of exactly 2 returns the player's position instead of a screen-relative point.
		if (offx == 2f)
		{
			return Player.GetPlayer.CurrentPosition;
		}
		Vector3 position = mLocalLeftBottomTrans.position;
		// The fractions interpolate between the corner transforms: offx 0.5 gives the horizontal
		// midpoint of the view, and the default offy of 0 gives the bottom edge.
		float x = position.x + (mLocalRightTopTrans.position.x - mLocalLeftBottomTrans.position.x) * offx;
		return new Vector2(x, mLocalLeftBottomTrans.position.y + (mLocalRightTopTrans.position.y - mLocalLeftBottomTrans.position.y) * offy);
	}
}
