/*
 * Tab labelled with a block of ten server numbers.
 */
using UnityEngine;

public class ServerRangeTableItem : MonoBehaviour, IItem<int>, IBindComponent
{
    public UILabel serverRangeTableLabel;

    #region function
    public void IsButtonClick(GameObject go) { }

    #endregion

    #region IItem<int> Members

    public void SetData(int i_RangeStep)
    {
        // Step 0 gives "01~10" and step 2 gives "21~30". The "00" format pads to two digits but
        // does not cap, so step 10 gives "101~110".
        serverRangeTableLabel.text = (i_RangeStep * 10 + 1).ToString("00") + "~" + (i_RangeStep * 10 + 10).ToString("00");
    }

    #endregion
    

    #region IBindComponent Members

    public void BindComponent()
    {
        QUtil.FindTo<UILabel>(transform, "Label", ref serverRangeTableLabel);
    }

    #endregion
}
