// ------------------------------------------------
//
//        GameUI，游戏界面相关类
//
// ------------------------------------------------

using UnityEngine;

/// <summary>
/// Subclasses must implement BindComponent to look up their own child widgets; Init is an empty
/// hook they may override.
/// </summary>
public abstract class BaseUI : MonoBehaviour, IInitUI, IBindComponent, IGameUI
{
    public abstract void BindComponent();

    public virtual void Init()
    { }

    public void ShowUI()
    {
        this.gameObject.SetActive(true);
    }

    public void HideUI()
    {
        this.gameObject.SetActive(false);
    }

    public void DestroyUI()
    {
        // Detaching first removes the object from the hierarchy at once, because Destroy only
        // takes effect at the end of the current frame.
        transform.SetParent(null);
        GameObject.Destroy(this.gameObject);
    }

    public static string GetLocalizeText(string textKey)
    {
        return GameCenter.LocalizeManager.Get(textKey);
    }
}
