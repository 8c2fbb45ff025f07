/*
 * List entry for a server range that writes the given string into its main label. The full-flag
 * label and have-role object are only bound here, and the click handler has no body.
 */
using UnityEngine;

public class ServerRangeSelectItem : MonoBehaviour, IItem<string>, IBindComponent
{
    public UILabel serverRangeTableLabel;
    public UILabel isFullFlagLabel;
    public GameObject isHaveRole;
    
    #region IBindComponent Members

    public void BindComponent()
    {
        QUtil.FindTo<UILabel>(this.transform, "Label", ref serverRangeTableLabel);
        QUtil.FindTo<UILabel>(this.transform, "FullLabel", ref isFullFlagLabel);
        QUtil.FindTo(this.transform, "IsHaveRole", ref isHaveRole);
    }

    #endregion

    public void IsButtonClick(GameObject go) { }

    #region IItem<string> Members
    public void SetData(string data)
    {
        serverRangeTableLabel.text = data;
    }

    #endregion
}
