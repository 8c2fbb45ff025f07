/*
 * One step box in a row of steps. SetData gives the box its 1-based step index, and InitItem sets
 * its sprite and name, then compares that index with the number of steps passed to place the arrow
 * and lock the box.
 */
using UnityEngine;

/// <summary>
/// 试炼之地关卡表item
/// </summary>
public class CorpsRewardTableItem : MonoBehaviour, IItem<int>, IBindComponent
{
    public UISprite rewardIcon;

    public UILabel stepExplain;

    public GameObject stepArrow;

    private int i_SaveIndex;

    public void BindComponent()
    {
        QUtil.FindTo<UISprite>(this.transform, "Icon", ref rewardIcon);

        QUtil.FindTo<UILabel>(this.transform, "Label", ref stepExplain);

        QUtil.FindTo(this.transform, "Arrow", ref stepArrow);
    }

    public void SetData(int i_Index)
    {
        this.i_SaveIndex = i_Index;
    }

    public void InitItem(string s_IconName,string s_StepName,int i_StepIndex)
    {
        this.rewardIcon.spriteName = s_IconName;

        // A null name leaves the label's previous text in place.
        if (s_StepName != null)
        {
            this.stepExplain.text = s_StepName;
        }

        //当前未解锁的章节隐藏
        if (this.i_SaveIndex <= i_StepIndex)
        {
            stepArrow.gameObject.SetActive(false);
        }
        else
        {
            // With 2 steps passed, step 3 is the next one and shows the arrow. Steps 4 and 5 show
            // no arrow, and both lose their collider here, while passed steps keep the collider
            // they already had.
            if (this.i_SaveIndex == i_StepIndex + 1)
            {
                stepArrow.gameObject.SetActive(true);
            }
            else
            {
                stepArrow.gameObject.SetActive(false);
            }
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }

    /// <summary>
    /// 获取index
    /// </summary>
    /// <returns></returns>
    public int GetIndex()
    {
        return this.i_SaveIndex;
    }
}
