/*
 * Shop window with four tab toggles and four content views. The first and fourth toggles are
 * hidden, and only the second and third get click handlers. The selected tab is held in
 * i_SelectIndex as 1 to 4. Each tab change sets it, then RefreshToggle highlights the matching
 * toggle and ShowView activates and re-initialises the matching view. Opening lands on tab 2, and
 * an int payload naming a skill also chooses the function page that holds that skill.
 * Notifications refresh the views after purchases and fill an info-tips panel described by an int
 * array.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIMall : UIWindow
{
    /// <summary>
    /// Index i-1 holds the toggle found at "ToggleGroup/Toggle" + i, so an array position is one
    /// less than the tab number stored in i_SelectIndex.
    /// </summary>
    public ToggleItem[] mallToggleArray = new ToggleItem[4];
    public RechargeView rechargesView;
    public FunctionView functionsView;
    public PropView propsView;
    public MonthCardView monthCardsView;
    public GameObject infoTipsShow;
    public UILabel tipsExplainLabel;
    public GameIcon infoTipsIcon;

    public GameObject btn_Close;
    public GameObject btn_CloseTipsShow;

    public GameObject btn_RechargeVipInfo;
    public GameObject btn_MonthCardVipInfo;

    int i_SelectIndex;
    /// <summary>
    /// -1 means no particular page. It is only overwritten when an opening payload matches a skill,
    /// so a page found on one open is still used on later opens that match nothing.
    /// </summary>
    int SkillPageIndex = -1;

    public override void BindComponent()
    {

        for (int i = 1; i <= 4; i++)
        {
            QUtil.FindTo(transform ,"ToggleGroup/Toggle" + i,ref mallToggleArray[i - 1]);
        }

        QUtil.FindTo(transform, "RechargesView", ref rechargesView);
        QUtil.FindTo(transform, "RechargesView/Btn_VipInfo", ref btn_RechargeVipInfo);
        QUtil.FindTo(transform, "FunctionsView", ref functionsView);
        QUtil.FindTo(transform, "PropsView", ref propsView);
        QUtil.FindTo(transform, "MonthCardsView", ref monthCardsView);
        QUtil.FindTo(transform, "MonthCardsView/Btn_VipInfo", ref btn_MonthCardVipInfo);

        QUtil.FindTo(transform, "InfoTipsShow", ref infoTipsShow);
        QUtil.FindTo(transform, "InfoTipsShow/Btn_Close", ref btn_CloseTipsShow);
        QUtil.FindTo(transform, "InfoTipsShow/TipsExplainLabel", ref tipsExplainLabel);
        QUtil.FindTo(transform, "InfoTipsShow/GameIcon", ref infoTipsIcon);

        QUtil.FindTo(transform, "Btn_Close", ref btn_Close);
    }

    protected override void OnInit()
    {
        // Hides the recharge and month-card toggles, leaving only the function and prop tabs
        // clickable.
        mallToggleArray[0].gameObject.SetActive(false);
        mallToggleArray[3].gameObject.SetActive(false);

        GameButton.Get(mallToggleArray[1].gameObject).onClick = Click_FunctionTable;

        GameButton.Get(mallToggleArray[2].gameObject).onClick = Click_PropTable;
        
        GameButton.Get(btn_RechargeVipInfo).onClick = Click_VipInfo;
        GameButton.Get(btn_MonthCardVipInfo).onClick = Click_VipInfo;

        GameButton.Get(btn_CloseTipsShow.gameObject).onClick = Click_CloseTips;
        GameButton.Get(btn_Close.gameObject).onClick = Click_Close;



        ListeningNotify(eNotifyMessage.C2C_Mall_Show_Tips, ShowInfoTips);
        ListeningNotify(eNotifyMessage.S2C_Mall_Function_Back, BuyFunctionServerBack);
        ListeningNotify(eNotifyMessage.S2C_Mall_MonthCard_Back, BuyMonthCardBack);
        // A learned skill refreshes the function view the same way a function purchase reply does,
        // keeping the view's current page step.
        ListeningNotify(eNotifyMessage.C2C_SkillLearnSucc, BuyFunctionServerBack);
        // Subscribes the recharge view's own refresh method directly, so a diamond purchase
        // redraws it even while another tab is showing.
        ListeningNotify(eNotifyMessage.C2C_BuyDiamond, rechargesView.RefreshView);

    }

    void BuyMonthCardBack(object obj)
    {
        monthCardsView.InitView();
    }

    public void BuyFunctionServerBack(object obj)
    {
        functionsView.InitView(functionsView.i_PageStep);
    }

    public override void OnOpenWindow(object data)
    {
        // Both branches select tab 2; only the payload branch also searches for a page.
        if (data == null)
        {
            i_SelectIndex = 2;
        }
        else
        {
            i_SelectIndex = 2;
            foreach (KeyValuePair<int, MallFunction> item in Singleton<GameMall>.Instance.dic_MallFunction)
            {
                // data must be a boxed int here. The first MallFunction whose skillId equals it
                // supplies the page. For example, if a payload of 1001 matches an entry on page 3,
                // the function view opens at page 3.
                if (item.Value.skillId == (int)data)
                {
                    SkillPageIndex = item.Value.pageIndex;
                    break;
                }
            }

        }
        RefreshToggle();
        ShowView(SkillPageIndex);
    }

    public void RefreshToggle()
    {
        // Walks tab numbers 1 to Length and selects only the toggle at index i_SelectIndex - 1,
        // deselecting every other one.
        for (int i = 1; i <= mallToggleArray.Length; i++)
        {
            if (i_SelectIndex == i)
            {
                mallToggleArray[i - 1].ToggleSelect(true);
            }
            else
                mallToggleArray[i - 1].ToggleSelect(false);
        }
    }

    /// <summary>
    /// pageIndex is passed only to the function view; the other views ignore it. If i_SelectIndex
    /// is outside 1 to 4, the views are left as they were. The tips panel is hidden on every call.
    /// </summary>
    public void ShowView(int pageIndex = -1)
    {
        switch (i_SelectIndex)
        {
            case 1:
                rechargesView.gameObject.SetActive(true);
                functionsView.gameObject.SetActive(false);
                propsView.gameObject.SetActive(false);
                monthCardsView.gameObject.SetActive(false);
                rechargesView.InitView();
                break;
            case 2 :
                rechargesView.gameObject.SetActive(false);
                functionsView.gameObject.SetActive(true);
                propsView.gameObject.SetActive(false);
                monthCardsView.gameObject.SetActive(false);
                functionsView.InitView(pageIndex);
                break;
            case 3:
                rechargesView.gameObject.SetActive(false);
                functionsView.gameObject.SetActive(false);
                propsView.gameObject.SetActive(true);
                monthCardsView.gameObject.SetActive(false);
                propsView.InitView();
                break;
            case 4:
                rechargesView.gameObject.SetActive(false);
                functionsView.gameObject.SetActive(false);
                propsView.gameObject.SetActive(false);
                monthCardsView.gameObject.SetActive(true);
                monthCardsView.InitView();
                break;
        }
        infoTipsShow.gameObject.SetActive(false);
    }

    public void ShowInfoTips(object obj)
    {
        infoTipsShow.gameObject.SetActive(true);
        // Payload layout: [0] is the kind (1 recharge, 2 function, 3 prop, 4 month card), and [1]
        // is the key into that kind's dictionary. [2] is read only for recharge, where 1 picks
        // itemExplain and any other value picks itemAdditionalExplain. The key must exist, because
        // the Dictionary indexer throws on a missing key.
        int[] temp = (int[])obj;
        string explainStr = string.Empty;

        if (temp[0] == 1)
        {
            Dictionary<int, MallRecharge> dic = Singleton<GameMall>.Instance.dic_MallRecharge;
            infoTipsIcon.SetIcon(eIconType.diamond, 0);
            infoTipsIcon.SetName(dic[temp[1]].itemName);
            if (temp[2] == 1)
                explainStr = dic[temp[1]].itemExplain;
            else
                explainStr = dic[temp[1]].itemAdditionalExplain;

        }
        if (temp[0] == 2)
        {
            Dictionary<int, MallFunction> dic = Singleton<GameMall>.Instance.dic_MallFunction;
            Dictionary<int, BattleSkillFactory> dic2 = BattleSkillManager.Instance.SkillFactorys;
            // Function entries of type 1 show the diamond icon. Any other type is treated as a
            // skill, and its icon comes from the battle skill factory keyed by the entry's
            // skillId.
            if (dic[temp[1]].type == 1)
            {
                explainStr = dic[temp[1]].itemExplain;
                infoTipsIcon.SetIcon(eIconType.diamond, 0);
            }
            else
            {
                BattleSkillDesc desc = dic2[dic[temp[1]].skillId].m_Desc;
                infoTipsIcon.SetIcon(eIconType.skill, desc.Skillicon, 0);
                explainStr = dic[temp[1]].itemExplain;
            }
            infoTipsIcon.SetName(dic[temp[1]].itemName);
        }
        if (temp[0] == 3)
        {
            Dictionary<int, MallProp> dic = Singleton<GameMall>.Instance.dic_MallProp;
            // Prop entries show the icon from the base item data that itemId refers to.
            ItemDataBase data = Singleton<ItemMgr>.Instance.GetBaseData(dic[temp[1]].itemId);
            infoTipsIcon.SetIcon(eIconType.item, data.IconName, 0);
            infoTipsIcon.SetName(dic[temp[1]].itemName);
            explainStr = dic[temp[1]].itemExplain;
        }
        if (temp[0] == 4)
        {
            Dictionary<int, MallMonthCard> dic = Singleton<GameMall>.Instance.dic_MallMonthCard;
            // Month cards clear the icon and show only the name and explanation.
            infoTipsIcon.SetEmptyIcon();
            infoTipsIcon.SetName(dic[temp[1]].itemName);
            explainStr = dic[temp[1]].itemExplain;
        }

        // A kind outside 1 to 4 leaves explainStr empty. The label is then cleared, while the icon
        // and name keep their previous values.
        tipsExplainLabel.text = explainStr;
    }

    public eClickResult Click_RechargeTable(GameButton go)
    {
        // Every tab handler follows the same order: set the index, refresh the toggles, then show
        // the view with the default page of -1.
        i_SelectIndex = 1;
        RefreshToggle();
        ShowView();
        return eClickResult.None;
    }

    public eClickResult Click_FunctionTable(GameButton go)
    {
        i_SelectIndex = 2;
        RefreshToggle();
        ShowView();
        return eClickResult.None;
    }

    public eClickResult Click_PropTable(GameButton go)
    {
        i_SelectIndex = 3;
        RefreshToggle();
        ShowView();
        return eClickResult.None;
    }

    public eClickResult Click_MonthCardTable(GameButton go)
    {
        i_SelectIndex = 4;
        RefreshToggle();
        ShowView();
        return eClickResult.None;
    }

    public eClickResult Click_VipInfo(GameButton go)
    {
        GameCenter.WindowManager.OpenWindow("UIVip", GameUIProxy.eUILayer.Popup);
        return eClickResult.None;
    }

    public eClickResult Click_CloseTips(GameButton go)
    {
        infoTipsShow.gameObject.SetActive(false);
        return eClickResult.None;
    }

    public eClickResult Click_Close(GameButton go)
    {
        Close(false);
        return eClickResult.None;
    }
}
