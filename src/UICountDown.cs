/*
 * Plays the battle-start countdown. It shows 3 at first, then 2 after one second, 1 after two and
 * "go" after three, and the timer stops while the game is paused. At four seconds it sets the
 * tween time scale back to 1, sets up the battle objects, marks the game as started and hides
 * itself.
 */
using UnityEngine;

/// <summary>
/// 战斗开始倒计时
/// </summary>
public class UICountDown : MonoBehaviour {

    public UISprite mSprite;

    private float mTimer;

    void Start()
    {
        mSprite.spriteName = @"UI_ZDCJ_daojishi_3";
        mTimer = 0f;
    }

    void Update()
    {
        UpdateTime();
    }


    void UpdateTime()
    {
        if (BattleScene.IsPause)
        {
            return;
        }
        mTimer += Time.deltaTime;
        if (mTimer >= 4f)
        {
            DG.Tweening.DOTween.timeScale = 1f;
            BattleScene.Instance.SetUpObj();
            BattleScene.IsGameStart = true;
            gameObject.SetActive(false);
        }
        else if (mTimer >= 3f)
        {
            mSprite.spriteName = @"UI_ZDCJ_daojishi_go";
        }
        else if (mTimer >= 2f)
        {
            mSprite.spriteName = @"UI_ZDCJ_daojishi_1";
        }
        else if (mTimer >= 1f)
        {
            mSprite.spriteName = @"UI_ZDCJ_daojishi_2";
        }
    }
}
