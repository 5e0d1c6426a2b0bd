/*
 * Collectible that, once clickable and clicked, drops its auto-remove component, plays a sound and
 * flies to a target for one second. It then reports its amount to the battle UI.
 */
using UnityEngine;
using DG.Tweening;

public class UIViralItem : MonoBehaviour {

    private GameObject mFlyPosition;

    private bool mCanClick;
    private int mViruseNum;

    private AutoRemoveEffect mAutoRemove;
    void Awake()
    {        
        mAutoRemove = this.transform.GetComponent<AutoRemoveEffect>();
    }

    public void Init(GameObject obj, int num, bool canClick)
    {
        mCanClick = canClick;
        mFlyPosition = obj;
        mViruseNum = num;
    }

    public void OnClick()
    {
        if (!mCanClick)
        {
            return;
        }

        if (null != mAutoRemove)
        {
            // Removing AutoRemoveEffect keeps the item alive for the whole flight.
            Destroy(mAutoRemove);
        }
        // Cleared at once, so a second click during the flight does nothing.
        mCanClick = false;
        AudioManager.PlaySound("210", 0f);
        this.transform.DOMove(mFlyPosition.transform.position, 1.0f).SetEase(Ease.InCubic).OnComplete(() =>
        {
            OnEffectFinish(this.gameObject);
        });
    }

    private void OnEffectFinish(GameObject obj)
    {
        BattleScene.Instance.UIBattleScene.OnEffectFinish(obj, mViruseNum);
    }
}
