using UnityEngine;

/// <summary>
/// Shop slot with open and closed layouts; it stores its position in the shop view and the goods id
/// separately.
/// </summary>
public class ShopGoodsItem : MonoBehaviour, IItem<int>, IBindComponent
{
    #region data
    /// <summary>
    /// 物品是否开放
    /// </summary>
    public GameObject isOpen;

    /// <summary>
    /// 物品是否关闭
    /// </summary>
    public GameObject isClose;


    #region is Open

    /// <summary>
    /// 物品类型标识
    /// </summary>
    public UISprite goodsType;

    /// <summary>
    /// 物品图片
    /// </summary>
    public UISprite goodsIcon;
    #endregion


    #region is Close
    /// <summary>
    /// 关闭显示文本信息
    /// </summary>
    public UILabel IsCloseVipLabel;

    #endregion

    /// <summary>
    /// 是否选中
    /// </summary>
    public GameObject isSelectIcon;

    /// <summary>
    /// 存储索引
    /// </summary>
    int i_SaveIndex;

    /// <summary>
    /// 该组件所存储的商品id
    /// </summary>
    int i_SaveItemId;
    #endregion

    #region IBindComponent Members
    public void BindComponent()
    {
        QUtil.FindTo(transform, "IsOpen", ref isOpen);
        QUtil.FindTo(transform, "IsClose", ref isClose);

        QUtil.FindTo<UISprite>(transform, "IsOpen/Type", ref goodsType);
        QUtil.FindTo<UISprite>(transform, "IsOpen/Icon", ref goodsIcon);

        QUtil.FindTo<UILabel>(transform, "IsClose/Label", ref IsCloseVipLabel);
        QUtil.FindTo(transform, "SelectView",ref isSelectIcon);

    }
    #endregion

    #region IItem<int> Members
    public void SetData(int i_Index)
    {
        i_SaveIndex = i_Index;
    }
    #endregion

    /// <summary>
    /// A closed slot also disables its BoxCollider so it cannot be clicked; the open branch turns
    /// it back on.
    /// </summary>
    public void InitItem(bool b_IsOpen = false)
    {
        if (b_IsOpen)
        {
            isOpen.gameObject.SetActive(true);
            isClose.gameObject.SetActive(false);
            gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            isOpen.gameObject.SetActive(false);
            isClose.gameObject.SetActive(true);
            gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }


    /// <summary>
    /// 初始化物品TIPS信息
    /// </summary>
    /// <param name="s_IconName"></param>
    public void InitItem(string s_IconName)
    {
        // An empty name leaves the current sprite in place.
        if (s_IconName != string.Empty)
        {
            goodsIcon.spriteName = s_IconName;
        }
    }

    /// <summary>
    /// 设置该组件数据
    /// </summary>
    /// <param name="i_ItemId"></param>
    public void SetItemId(int i_ItemId)
    {
        i_SaveItemId = i_ItemId;
    }

    /// <summary>
    /// 获取商品数据在该界面索引
    /// </summary>
    /// <returns></returns>
    public int GetIndex()
    {
        return i_SaveIndex;
    }

    /// <summary>
    /// 获取该商品索引值
    /// </summary>
    /// <returns></returns>
    public int GetItemId()
    {
        return i_SaveItemId;
    }
}
