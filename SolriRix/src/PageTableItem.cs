/*
 * A page indicator whose ShowToggle child is shown when SetData receives true and hidden when it
 * receives false.
 */
using UnityEngine;

public class PageTableItem : MonoBehaviour,IItem<bool>,IBindComponent {

    public GameObject PageTableToggle;                                            

    public void BindComponent()
    {
        QUtil.FindTo(transform, "ShowToggle", ref PageTableToggle);
    }

    public void SetData(bool p_ShowState)
    {
        if (p_ShowState)
        {
            PageTableToggle.SetActive(true);
        }
        else
        {
            PageTableToggle.SetActive(false);
        }
    }
}
