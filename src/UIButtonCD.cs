/*
 * Locks its button for mCD seconds after each click and then re-enables it, so repeated presses
 * are held off.
 */
using UnityEngine;
using System.Collections;

public class UIButtonCD : MonoBehaviour {

    UIButton mButton;
    public float mCD = 1.0f;

    void OnClick()
    {
        // The button is found on the first click; with no button, clicks do nothing.
        if (null == mButton)
        {
            mButton = this.GetComponent<UIButton>();
        }

        if (null != mButton)
        {
            StartCoroutine(SetButtonEnabled());
        }
    }

    IEnumerator SetButtonEnabled()
    {
        mButton.isEnabled = false;
        yield return new WaitForSeconds(mCD);
        mButton.isEnabled = true;
    }

}
