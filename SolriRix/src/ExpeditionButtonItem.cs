/*
 * A mall list row that shows a name label and, once InitItem runs, a detail group with reward type
 * and count text. It also keeps a row index for the list that owns it. BindComponent must run
 * first, because SetData and InitItem write straight into the label and group fields that it fills
 * from the child paths.
 */
using UnityEngine;

public class ExpeditionButtonItem : MonoBehaviour,IItem<string>,IBindComponent {

    public UILabel TableNameLabel;                                                //列表名称
    public UILabel TimeRefreshLabel;                                              //刷新时间
    public UILabel TimesLabel;                                                    //暴击次数
    public UILabel TypeRewardExplain;                                             //奖励类型
    public GameObject HaveFile;                                                   //有无文件显示
    /// <summary>
    /// The value is only read and written through TableIndex, and nothing in this class sets it, so
    /// the owning list must assign it.
    /// </summary>
    private int i_SaveIndex;                                                      //列表显示的文件序号
    public void BindComponent()
    {
        QUtil.FindTo<UILabel>(transform, "Label", ref TableNameLabel);
        QUtil.FindTo(transform, "HaveFile", ref HaveFile);
        QUtil.FindTo<UILabel>(transform, "HaveFile/TimeRefreshLabel", ref TimeRefreshLabel);
        QUtil.FindTo<UILabel>(transform, "HaveFile/TimesLabel", ref TimesLabel);
        QUtil.FindTo<UILabel>(transform, "HaveFile/TypeRewardExplain", ref TypeRewardExplain);
    }

    /// <summary>
    /// 设置列表信息
    /// </summary>
    /// <param name="s_Name"></param>
    public void SetData(string s_Name)
    {
        TableNameLabel.text = s_Name;
    }

    /// <summary>
    /// 初始化节点信息
    /// </summary>
    /// <param name="s_Type"></param>
    /// <param name="s_Times"></param>
    public void InitItem(string s_Type, string s_Times) {
        // The detail group is switched on here, and nothing in this class switches it off again,
        // so a reused row keeps the group visible.
        HaveFile.gameObject.SetActive(true);
        TimesLabel.text = s_Times;
        TypeRewardExplain.text = s_Type;

    }

    /// <summary>
    /// 存储列表序号
    /// </summary>
    public int TableIndex
    {
        get
        {
            return i_SaveIndex;
        }
        set
        {
            i_SaveIndex = value;                                                      
        }
    }

}
