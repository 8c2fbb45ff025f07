/*
 * Shows one reward entry: SetData keeps a list index for GetIndex, and InitItem fills the icon and
 * count and colors the item name by its quality.
 */
using UnityEngine;

public class CorpsRewardItem : MonoBehaviour,IItem<int>, IBindComponent
{
    public GameIcon rewardIcon;

    private int i_SaveIndex;


    public void BindComponent()
    {
        QUtil.FindTo<GameIcon>(this.transform, "GameIcon", ref rewardIcon);
    }

    public void SetData(int i_Index)
    {
        this.i_SaveIndex = i_Index;

    }

    public void InitItem(ItemDataBase data,int count)
    {
        GameUIExtend.SetItem(rewardIcon, data, count);

        this.rewardIcon.SetName(GameString.SetQualityColor(data.ItemName, data.Quality));
    }

    public int GetIndex()
    {
        return this.i_SaveIndex;
    }
}
