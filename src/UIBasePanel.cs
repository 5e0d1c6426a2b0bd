/*
 * Base behaviour for UI panels: enabling a panel registers it with the global UI manager, and
 * disabling or destroying it unregisters it. Each call is skipped while the manager instance is
 * null. Subclasses override the empty hooks to refresh data, init skills or roles, or change how
 * they hide.
 */
using UnityEngine;

public class UIBasePanel : MonoBehaviour
{
#region Unity
    public virtual void OnEnable()
    {
        if (null != GlobalUIManager.Instance)
        {
            GlobalUIManager.Instance.AddShowPanel(this);
        }
    }
    public virtual void OnDisable()
    {
        if (null != GlobalUIManager.Instance)
        {
            GlobalUIManager.Instance.RemovePanel(this);
        }
    }
    public virtual void OnDestroy()
    {
        if (null != GlobalUIManager.Instance)
        {
            GlobalUIManager.Instance.RemovePanel(this);
        }
    }
#endregion Unity
#region 通用接口
    public void ShowPanel()
    {
    }
    public virtual void FreshUIData()
    {
    }
    public virtual void HidePanel()
    {
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
    }
    public virtual void InitPlayerSkill()
    {
    }
    public virtual void InitPlayerRoleData()
    {
    }
    /// <summary>
    /// A disabled button gets a mid-grey default colour and loses both its BoxCollider and its
    /// UIButton component, so it looks greyed and takes no clicks. Enabling restores white, since
    /// Vector4.one converts to Color(1,1,1,1).
    /// </summary>
    public void CheckButtonState(bool isActive, UIButton btn)
    {
        if (!isActive)
        {
            btn.defaultColor = new Color(0.5f, 0.5f, 0.5f, 1.0f);
            btn.GetComponent<BoxCollider>().enabled = false;
            btn.enabled = false;
        }
        else
        {
            btn.defaultColor = Vector4.one;
            btn.GetComponent<BoxCollider>().enabled = true;
            btn.enabled = true;
        }
    }
#endregion 通用接口
}
