/*
 * A chapter card in the carousel. Init loads the chapter background from Resources and styles the
 * card as either the centre card (larger, full colour, in front, collider on, lock text checked)
 * or a side card (smaller, greyed, behind, collider off). A horizontal drag of more than 50 pixels
 * turns the carousel, and a click opens the chapter detail unless the chapter is locked.
 */
using UnityEngine;

public class UIChapterItem : MonoBehaviour {

    public UITexture mIcon;
    public UILabel mName;
    public UILabel mLockDesc;

    private float mPressDownPos;
    private float mPressUpPos;
    private ChapterMetaData mData;

    public void Init(ChapterMetaData data, bool isCurrent = false) {
        mData = data;
        mIcon.mainTexture = Resources.Load(data.mBackground) as Texture2D;

        if (isCurrent) {
            mIcon.depth = 3;
            mIcon.color = Vector4.one;
            mIcon.SetDimensions(676, 446);

            CheckLock();
            GetComponent<BoxCollider>().enabled = true;

        } else {
            mIcon.depth = 1;
            mIcon.color = new Color(130 / 255.0f, 130 / 255.0f, 130 / 255.0f, 1);
            mIcon.SetDimensions(550, 430);

            GetComponent<BoxCollider>().enabled = false;
            mLockDesc.gameObject.SetActive(false);
        }

    }

    public void OnPress(bool isPressed) {
        if (isPressed) {
            mPressDownPos = Input.mousePosition.x;
        } else {
            mPressUpPos = Input.mousePosition.x;
            // Only x is compared. A press at 400 and release at 480 gives 80, which turns left to
            // the previous chapter; a release at 320 gives -80, which turns right; anything within
            // 50 is ignored.
            float off = mPressUpPos - mPressDownPos;
            if (off > 50) {
                UIBigLevelPanel.Instance.LeftClick();
            } else if (off < -50) {
                UIBigLevelPanel.Instance.RightClick();
            }
        }
    }

    bool CheckLock() {
        int limitID = PlayerDataManager.Instance.mPlayerData.GetCurrentChapter();
        // Any chapter above the player's current chapter is locked, and its tip text is shown.
        if (mData.mID > limitID) {
            mLockDesc.text = mData.mTips;
            mLockDesc.gameObject.SetActive(true);
            return true;
        } else {
            mLockDesc.gameObject.SetActive(false);
            return false;
        }
    }

    public void OnClickEvent() {
        if (CheckLock()) {
            return;
        }
        UILevelPanel.Instance.OpenBigDetailLevel();
    }
}
