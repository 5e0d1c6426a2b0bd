/*
 * Holds an icon sprite plus name and count labels for an item display.
 */
using UnityEngine;

public class UIBaseItem : MonoBehaviour
{
    public UISprite mIcon;
    public UILabel mName;
    public UILabel mNum;    
}
