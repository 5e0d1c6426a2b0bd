/*
 * Notice title entry that holds its body text and turns white when chosen, grey otherwise.
 */
using UnityEngine;

public class UINoticeItem : UIBaseItem 
{
    public string mContent;
    public void OnChoose(bool b)
    {
        if (b)
        {
            mIcon.color = Color.white;
        }
        else
        {
            mIcon.color = Color.gray;
        }
    }
}
