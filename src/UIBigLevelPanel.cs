/*
 * A carousel of chapters with three slots, held in mShowList as left, centre and right. Init picks
 * the starting chapter, and InitMapData fills the slots around mCurrentIndex, hiding a side slot
 * and its arrow when no chapter lies beyond the id bounds. A turn, from an arrow or a swipe on the
 * centre card, spawns a new card on the entering side and tweens the existing three one slot over.
 * The card that leaves fades out and is destroyed, then mShowList is rebuilt and InitMapData runs
 * again.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIBigLevelPanel : MonoBehaviour {
    /// <summary>
    /// Local positions of the three slots, keyed by slot index: 0 is left, 1 is centre (raised
    /// slightly), 2 is right.
    /// </summary>
    private Dictionary<int, Vector3> mLevelDic = new Dictionary<int, Vector3>();
    public List<UIChapterItem> mShowList = new List<UIChapterItem>();
    /// <summary>
    /// The first instance to wake is kept; UIChapterItem turns the carousel through it.
    /// </summary>
    public static UIBigLevelPanel Instance;

    public UIChapterItem mChapterItem;
    public UILabel mChapterName;
    public int mCurrentIndex;
    public GameObject mLeftButton;
    public GameObject mRightButton;
    private List<Vector2> mSizeList = new List<Vector2>();

    private ChapterMetaData mMaxChapterData;
    private ChapterMetaData mMinChapterData;

    void Awake() {
        mLevelDic.Add(0, new Vector3(-530, -9, 0));
        mLevelDic.Add(1, new Vector3(0, 16, 0));
        mLevelDic.Add(2, new Vector3(530, -9, 0));
        mSizeList.Add(new Vector2(676, 446));
        mSizeList.Add(new Vector2(550, 430));

        if (null == Instance) {
            Instance = this;
        }
    }
    void Start() {
        Init();
    }

    void OnDestroy() {
        Instance = null;
        mLevelDic = null;
        mSizeList = null;
        mMaxChapterData = null;
        mMinChapterData = null;
    }

    public void Init() {
        // A pending id of -1 means no chapter was requested, so the player's current chapter is
        // shown.
        if (AppContext.PendingOpenChapterID == -1) {
            mCurrentIndex = PlayerDataManager.Instance.mPlayerData.GetCurrentChapter();
        } else {
            mCurrentIndex = AppContext.PendingOpenChapterID;
        }

        mMaxChapterData = ChapterMetaDataManager.Instance.GetMetaData(GameConfig.MAX_CHAPTER_ID);
        mMinChapterData = ChapterMetaDataManager.Instance.GetMetaData(GameConfig.MIN_CHAPTER_ID);

        InitMapData();
    }

    void InitMapData() {
        ChapterMetaData cMetaData = ChapterMetaDataManager.Instance.GetMetaData(mCurrentIndex);
        mChapterName.text = cMetaData.mName;

        mShowList[1].Init(cMetaData, true);
        // Removing the turn handlers from the centre card's button stops a click on it from
        // turning the carousel. LeftClick and RightClick attach these handlers to the cards they
        // spawn, and those cards later reach the centre.
        UIButton centreButton = mShowList[1].GetComponent<UIButton>();
        if (null != centreButton) {
            EventDelegate.Remove(centreButton.onClick, LeftClick);
            EventDelegate.Remove(centreButton.onClick, RightClick);
        }

        // When the current chapter is the minimum id, no previous chapter exists, so the left slot
        // and arrow are hidden; the right side mirrors this against MAX_CHAPTER_ID.
        if (mCurrentIndex - 1 < GameConfig.MIN_CHAPTER_ID) {
            mShowList[0].gameObject.SetActive(false);
            mLeftButton.SetActive(false);
        } else {
            mShowList[0].gameObject.SetActive(true);
            mLeftButton.SetActive(true);
            mShowList[0].Init(ChapterMetaDataManager.Instance.GetMetaData(mCurrentIndex - 1));
        }

        if (mCurrentIndex + 1 > GameConfig.MAX_CHAPTER_ID) {
            mShowList[2].gameObject.SetActive(false);
            mRightButton.SetActive(false);
        } else {
            mShowList[2].gameObject.SetActive(true);
            mRightButton.SetActive(true);
            mShowList[2].Init(ChapterMetaDataManager.Instance.GetMetaData(mCurrentIndex + 1));
        }
    }

    public void LeftClick() {
        if (mCurrentIndex - 1 < GameConfig.MIN_CHAPTER_ID) {
            return;
        }
        // Moving left shows the previous chapter. From chapter 3 the index becomes 2, the old left
        // card slides to the centre, and the new card enters at slot 0, where InitMapData then
        // loads chapter 1 or hides it.
        --mCurrentIndex;

        UIChapterItem item = Instantiate(mChapterItem) as UIChapterItem;
        item.transform.parent = transform;
        item.transform.localPosition = mLevelDic[0];
        item.transform.localScale = Vector3.one;
        item.transform.gameObject.SetActive(true);

        UIButton button = item.GetComponent<UIButton>();
        if (null != button) {
            // The clone's button starts opaque white, and the clone fades in from alpha 0 over 0.7
            // seconds, reusing its TweenAlpha or adding one.
            button.defaultColor = new Color(1, 1, 1, 1);
            button.onClick.Add(new EventDelegate(LeftClick));
        }

        TweenAlpha ta = item.GetComponent<TweenAlpha>();
        if (null == ta) {
            ta = item.gameObject.AddComponent<TweenAlpha>();
        }
        ta.from = 0;
        ta.to = 1;
        ta.duration = 0.7f;
        if (!ta.enabled) {
            ta.enabled = true;
        }
        ta.PlayForward();

        // The tweens must start before FreshList, because PlayAnim walks mShowList in its old slot
        // order.
        PlayAnim(eTurnDirection.Left);

        FreshList(eTurnDirection.Left, item);
    }

    public void RightClick() {
        if (mCurrentIndex + 1 > GameConfig.MAX_CHAPTER_ID) {
            return;
        }
        ++mCurrentIndex;

        UIChapterItem item = Instantiate(mChapterItem) as UIChapterItem;
        item.transform.parent = transform;
        item.transform.localPosition = mLevelDic[2];
        item.transform.localScale = Vector3.one;
        item.transform.gameObject.SetActive(true);

        UIButton button = item.GetComponent<UIButton>();
        if (null != button) {
            button.defaultColor = new Color(1, 1, 1, 1);
            button.onClick.Add(new EventDelegate(RightClick));
        }

        TweenAlpha ta = item.GetComponent<TweenAlpha>();
        if (null == ta) {
            ta = item.gameObject.AddComponent<TweenAlpha>();
        }
        ta.from = 0;
        ta.to = 1;
        ta.duration = 0.7f;
        if (!ta.enabled) {
            ta.enabled = true;
        }
        ta.PlayForward();
        PlayAnim(eTurnDirection.Right);

        FreshList(eTurnDirection.Right, item);
    }

    void PlayAnim(eTurnDirection dir) {
        // move is the slot offset each card travels: +1 on a left turn, -1 on a right turn.
        int move = 0;
        switch (dir) {
            case eTurnDirection.Left:
                move = 1;
                break;
            case eTurnDirection.Right:
                move = -1;
                break;
        }

        for (int i = 0; i < mShowList.Count; ++i) {
            // A card whose target slot falls outside 0..2 is leaving: slot 2 on a left turn, slot
            // 0 on a right turn. It fades over 0.3 seconds and is destroyed after 0.5, the length
            // of the other cards' slide.
            if (i + move >= mShowList.Count || i + move < 0) {
                TweenAlpha ta = mShowList[i].GetComponent<TweenAlpha>();
                if (null != ta) {
                    Destroy(ta);
                }
                ta = mShowList[i].gameObject.AddComponent<TweenAlpha>();
                ta.from = 1;
                ta.to = 0;
                ta.duration = 0.3f;
                if (!ta.enabled) {
                    ta.enabled = true;
                }
                ta.PlayForward();
                Destroy(mShowList[i].gameObject, 0.5f);
            } else {
                TweenPosition tp = mShowList[i].GetComponent<TweenPosition>();
                if (null != tp) {
                    Destroy(tp);
                }
                tp = mShowList[i].gameObject.AddComponent<TweenPosition>();
                // The slide starts from where the card is now, not from its slot position.
                tp.from = mShowList[i].transform.localPosition;
                tp.to = mLevelDic[i + move];
                tp.duration = 0.5f;
                if (!tp.enabled) {
                    tp.enabled = true;
                }
                tp.PlayForward();
            }
        }
    }

    void TweenFinish() {

    }

    void FreshList(eTurnDirection dir, UIChapterItem item) {
        // Rebuilds the slot order after a turn. A left turn gives [new, old left, old centre] and
        // a right turn gives [old centre, old right, new]; the leaving card is dropped, since
        // PlayAnim has scheduled its destruction.
        List<UIChapterItem> tempList = new List<UIChapterItem>();
        switch (dir) {
            case eTurnDirection.Left:
                tempList.Add(item);
                for (int i = 1; i < 3; ++i) {
                    tempList.Add(mShowList[i - 1]);
                }
                break;
            case eTurnDirection.Right:
                for (int i = 0; i < 2; ++i) {
                    tempList.Add(mShowList[i + 1]);
                }
                tempList.Add(item);
                break;
        }
        mShowList = tempList;
        InitMapData();
    }
}
