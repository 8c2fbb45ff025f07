/*
 * Drives the blacksmith window, where a main panel of four function buttons and a back button
 * leads into one shared function panel whose right side shows one of five layouts: breaking down
 * equipment, upgrading it, recasting one appended attribute, or clearing one. BindComponent finds
 * every widget by path, and OnInit then wires the click handlers and subscribes to the equip and
 * backpack refresh notifications. Each function button calls ShowLayout and then fills its grids.
 * Selections flow through SelectEquip_Change into mActionEquip, the item info view and the
 * attribute slot array. Actions go out through Equip methods or MessagesSend, and a later refresh
 * notification re-enters RefreshEquipPanel, which rebuilds whichever layout mCurrentLayoutIndex
 * names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using S1;
using UnityEngine;

/// <summary>
/// 装备锻造面板
/// 2015.12.14
/// </summary>
public class UIBlacksmith : UIWindow
{
    #region 主面板组件
    /// <summary>
    /// 返回按钮
    /// </summary>
    public GameObject btn_back;
    /// <summary>
    /// 装备分解
    /// </summary>
    public GameObject btn_breakdown;
    /// <summary>
    /// 装备升级
    /// </summary>
    public GameObject btn_upgrade;
    /// <summary>
    /// 改变属性
    /// </summary>
    public GameObject btn_change;
    /// <summary>
    /// 回收属性
    /// </summary>
    public GameObject btn_recast;
    /// <summary>
    /// 主面板Panel
    /// </summary>
    public GameObject mainPanel;
    #endregion

    #region 功能面板组件
    #region UIPanel提取
    /// <summary>
    /// 功能面板Panel
    /// </summary>
    public GameObject functionPanel;
    /// <summary>
    /// 关闭功能面板按钮
    /// </summary>
    public GameObject btn_closeFunc;
    /// <summary>
    /// 面板提示弹出
    /// </summary>
    public GameObject btn_tipsPopup;
    /// <summary>
    /// 各个对应的panel层
    /// 0:装备共有按钮panel
    /// 1:装备分解panel
    /// 2:装备升级panel
    /// 3:属性改变panel
    /// 4:属性回收panel
    /// </summary>
    public GameObject[] layouts;
    #endregion

    #region 弹出层
    /// <summary>
    /// 弹出层，统一管理弹出层
    /// </summary>
    public GameObject popupPanel;
    /// <summary>
    /// 提示弹出层
    /// </summary>
    public GameObject tipsPopup;
    /// <summary>
    /// 装备升级弹出层
    /// </summary>
    public GameObject upgradePopup;
    #endregion

    /// <summary>
    /// 物品详细
    /// </summary>
    private ItemInfoComponent com_ItemInfo;
    /// <summary>
    /// 预制物
    /// </summary>
    public GameObject itemPrefab;
    /// <summary>
    /// 属性预制物
    /// </summary>
    public GameObject attrItemPrefab;
    #region 标签
    /// <summary>
    /// panel主标题
    /// </summary>
    public UILabel lab_functionTitle;
    /// <summary>
    /// 弹窗提示信息
    /// </summary>
    public UILabel lab_tipsPopupInfo;
    /// <summary>
    /// 功能Panel操作信息
    /// </summary>
    public UILabel lab_actionInfo;
    #endregion

    #region 共有功能组件
    /// <summary>
    /// 共有功能按钮
    /// 0:装备栏， 1：背包
    /// </summary>
    public RadioButton rb_commonOption;
    /// <summary>
    /// 角色装备
    /// </summary>
    public GameObject roleEquip;
    /// <summary>
    /// 角色背包
    /// </summary>
    public GameObject roleBag;
    /// <summary>
    /// 角色背包物品容器
    /// </summary>
    public UIGrid common_bag_Grid;
    /// <summary>
    /// 装备功能面板上的角色装备
    /// </summary>
    private RoleEquipComponent com_RoleEquip;
    #endregion
    #region 装备分解组件
    /// <summary>
    /// 分解栏位容器
    /// </summary>
    public UIGrid breakdownGrid;
    /// <summary>
    /// 角色装备背包容器
    /// </summary>
    public UIGrid breakdown_bag_Grid;
    /// <summary>
    /// 添加到栏按钮
    /// </summary>
    public GameObject btn_addInEquip;
    /// <summary>
    /// 自动添加装备按钮
    /// </summary>
    public GameObject btn_autoAddInEquip;
    /// <summary>
    /// 分解装备确认分解按钮
    /// </summary>
    public GameObject btn_breakdownEquip;
    #endregion
    #region 装备升级组件
    /// <summary>
    /// 消耗材料ICON
    /// </summary>
    public GameIcon gi_ItemIcon1;
    /// <summary>
    /// 消耗元宝ICON
    /// </summary>
    public GameIcon gi_ItemIcon2;
    /// <summary>
    /// 材料数量显示
    /// (持有数量/消耗数量)
    /// </summary>
    public UILabel lab_upgrade_mat;
    /// <summary>
    /// 元宝数量显示
    /// </summary>
    public UILabel lab_upgrade_money;
    /// <summary>
    /// 装备升级信息
    /// </summary>
    public UILabel lab_upgrade_info;
    /// <summary>
    /// 装备升级按钮
    /// </summary>
    public GameObject btn_upgradeEquip;
    /// <summary>
    /// 装备升级右侧背包物品显示
    /// </summary>
    public UIGrid upgrade_bag_Grid;
    #endregion

    #region 改变属性组件
    /// <summary>
    /// 重铸属性信息
    /// </summary>
    public UIGrid recastAttrGrid;
    /// <summary>
    /// 重铸属性
    /// </summary>
    public GameObject btn_recastEquipAttr;
    #endregion

    #region 属性回收组件
    /// <summary>
    /// 清理属性信息
    /// </summary>
    public UIGrid cleanAttrGrid;
    /// <summary>
    /// 清理属性
    /// </summary>
    public GameObject btn_cleanEquipAttr;
    /// <summary>
    /// 高级清理属性
    /// </summary>
    public GameObject btn_advancedClean;
    #endregion
    #endregion

    /// <summary>
    /// Index into layouts of the function currently shown, from 1 to 4. It is 0 until a function
    /// button is first pressed and keeps its last value after the function panel closes, so
    /// RefreshEquipPanel and SelectEquip_Change both switch on it.
    /// </summary>
    private int mCurrentLayoutIndex;
    /// <summary>
    /// Equipment the upgrade, recast and clear layouts act on. SelectEquip_Change sets it, and
    /// RefreshEquipPanel re-reads it by id after a refresh so it reflects the latest item data.
    /// </summary>
    private Equip mActionEquip;
    /// <summary>
    /// 装备分解链表
    /// </summary>
    private List<string> breakList;

    /// <summary>
    /// 装备属性格子
    /// </summary>
    private Equip.EquipAppendAttribute[] mAttrGridSlot;

    public UIBlacksmith()
    { }

    public override void BindComponent()
    {
        #region 主面板组件
        // Every lookup resolves relative to this window's transform, so the widget hierarchy must
        // keep these paths for the fields to be filled.
        QUtil.FindTo(this.transform, "panel/btn_back", ref btn_back);
        //装备分解
        QUtil.FindTo(this.transform, "panel/btn_breakdown", ref btn_breakdown);
        //装备升级
        QUtil.FindTo(this.transform, "panel/btn_upgrade", ref btn_upgrade);
        //属性改变
        QUtil.FindTo(this.transform, "panel/btn_change", ref btn_change);
        //属性回收
        QUtil.FindTo(this.transform, "panel/btn_recast", ref btn_recast);

        //主面板Panel
        QUtil.FindTo(this.transform, "panel", ref mainPanel);
        #endregion

        #region 功能面板组件
        //功能面板
        QUtil.FindTo(this.transform, "functions", ref functionPanel);
        // Children of the function panel are looked up relative to this transform, so
        // functionPanel must be found first.
        UnityEngine.Transform funcTransform = functionPanel.transform;
        QUtil.FindTo(funcTransform, "btn_close", ref btn_closeFunc);
        QUtil.FindTo(funcTransform, "btn_tips", ref btn_tipsPopup);
        //功能Panel标题
        QUtil.FindTo<UILabel>(funcTransform, "title/Label", ref lab_functionTitle);
        // The array is rebuilt here with five slots, and the slot numbers are the layout indices
        // that ShowLayout, mCurrentLayoutIndex and the tips key rely on.
        layouts = new UnityEngine.GameObject[5];
        QUtil.FindTo(funcTransform, "rightPanel/commonLayout", ref layouts[0]);
        //分解
        QUtil.FindTo(funcTransform, "rightPanel/breakdownLayout", ref layouts[1]);
        QUtil.FindTo(funcTransform, "rightPanel/upgradeLayout", ref layouts[2]);//升级
        QUtil.FindTo(funcTransform, "rightPanel/recastAttrLayout", ref layouts[3]);//属性改变
        QUtil.FindTo(funcTransform, "rightPanel/cleanAttrLayout", ref layouts[4]);//属性回收


        //弹出层
        QUtil.FindTo(this.transform, "Popups", ref popupPanel);
        // Both popups live under the shared Popups node, which TipsPopupClose_Click hides as a
        // whole.
        QUtil.FindTo(this.transform, "Popups/tipsPopup", ref tipsPopup);
        QUtil.FindTo(this.transform, "Popups/upgradePopup", ref upgradePopup);
        // Depends on tipsPopup having been found on the line above.
        QUtil.FindTo<UILabel>(tipsPopup.transform, "Label", ref lab_tipsPopupInfo);

        // The common layout holds the equipped/bag tab switch and the two lists it toggles
        // between, and the recast and clear layouts reuse it.
        QUtil.FindTo<RadioButton>(funcTransform, "rightPanel/commonLayout/option", ref rb_commonOption);
        QUtil.FindTo(funcTransform, "rightPanel/commonLayout/roleEquip", ref roleEquip);
        QUtil.FindTo(funcTransform, "rightPanel/commonLayout/roleBag", ref roleBag);
        QUtil.FindTo<UILabel>(funcTransform, "rightPanel/commonLayout/actionBg/Label", ref lab_actionInfo);
        // roleBag must already be found, because the bag grid is looked up beneath it.
        QUtil.FindTo<UIGrid>(roleBag.transform, "Scroll View/Grid", ref common_bag_Grid);


        //预制
        QUtil.FindTo(this.transform, "Prefabs/item", ref itemPrefab);
        // attrItemPrefab is cloned into one row per appended attribute by ShowAttrSlot, while
        // itemPrefab is cloned for every item icon grid.
        QUtil.FindTo(this.transform, "Prefabs/attributeItem", ref attrItemPrefab);

        #region 分解组件
        // The breakdown, upgrade, recast and clear widgets are looked up under their own layout
        // slot, so these lookups must come after the layouts array is filled.
        QUtil.FindTo(layouts[1].transform, "btn_addInEquip", ref btn_addInEquip);
        QUtil.FindTo(layouts[1].transform, "btn_autoAddInEquip", ref btn_autoAddInEquip);
        QUtil.FindTo(layouts[1].transform, "btn_breakdown", ref btn_breakdownEquip);
        QUtil.FindTo<UIGrid>(layouts[1].transform, "roleBag/Scroll View/Grid", ref breakdown_bag_Grid);
        QUtil.FindTo<UIGrid>(layouts[1].transform, "breakdownPanel/Grid", ref breakdownGrid);
        #endregion
        #region 装备升级组件
        QUtil.FindTo<GameIcon>(layouts[2].transform, "item_1", ref gi_ItemIcon1);
        QUtil.FindTo<GameIcon>(layouts[2].transform, "item_2", ref gi_ItemIcon2);
        QUtil.FindTo<UILabel>(layouts[2].transform, "lab_mat", ref lab_upgrade_mat);
        QUtil.FindTo<UILabel>(layouts[2].transform, "lab_money", ref lab_upgrade_money);
        QUtil.FindTo<UILabel>(layouts[2].transform, "actionBg/Label", ref lab_upgrade_info);
        QUtil.FindTo(layouts[2].transform, "btn_upgrade", ref btn_upgradeEquip);
        QUtil.FindTo<UIGrid>(layouts[2].transform, "roleBag/Scroll View/Grid", ref upgrade_bag_Grid);
        #endregion
        #region 属性改变
        QUtil.FindTo<UIGrid>(layouts[3].transform, "ScrollView/Grid", ref recastAttrGrid);
        QUtil.FindTo(layouts[3].transform, "btn_change", ref btn_recastEquipAttr);
        #endregion
        #region 属性回收
        QUtil.FindTo<UIGrid>(layouts[4].transform, "ScrollView/Grid", ref cleanAttrGrid);
        QUtil.FindTo(layouts[4].transform, "btn_recast", ref btn_cleanEquipAttr);
        QUtil.FindTo(layouts[4].transform, "btn_advancedRecast", ref btn_advancedClean);
        #endregion
        #endregion
    }

    /// <summary>
    /// Runs after BindComponent has filled the fields: it attaches the item info view and the
    /// equipped-items view, then wires every button whose handler never changes. The breakdown and
    /// upgrade action buttons are wired later, when their layouts open.
    /// </summary>
    protected override void OnInit()
    {
        // The item info view sits on the function panel and is shared by all four layouts;
        // SelectEquip_Change and RefreshEquipPanel feed it.
        com_ItemInfo = AppendComponent(this.functionPanel.transform, eUIComponents.ItemInfoComponent) as ItemInfoComponent;
        com_ItemInfo.SetComponentHeight(989);
        com_ItemInfo.SetComponentPosition(-172, -32);
        com_RoleEquip = AppendComponent(this.roleEquip.transform, eUIComponents.RoleEquipComponent) as RoleEquipComponent;
        com_RoleEquip.SetComponentHeight(505);
        com_RoleEquip.SetComponentPosition(0f, 152f);
        GameButton.Get(btn_back).onClick = Back_Click;
        GameButton.Get(btn_tipsPopup).onClick = TipsPopup_Click;
        // Clicking the popup layer itself closes it.
        GameButton.Get(popupPanel, false, true).onClick = TipsPopupClose_Click;
        //功能面板
        GameButton.Get(btn_closeFunc).onClick = CloseFunc_Click;
        //装备分解
        GameButton.Get(btn_breakdown).onClick = Breakdown_Click;
        //装备升级
        GameButton.Get(btn_upgrade).onClick = Upgrade_Click;
        //属性改变
        GameButton.Get(btn_change).onClick = ChangeAttr_Click;
        //属性回收
        GameButton.Get(btn_recast).onClick = RecastAttr_Click;
        //属性重铸
        GameButton.Get(btn_recastEquipAttr).onClick = StartRecastAttr_Click;
        //清除属性
        GameButton.Get(btn_cleanEquipAttr).onClick = StartCleanAttr_Click;
        //高级清除属性
        GameButton.Get(btn_advancedClean).onClick = StartAdvancedClean_Click;

        //监听通知:刷新装备列表
        ListeningNotify(eNotifyMessage.C2C_Refresh_EquipPanel, RefreshEquipPanel);
        // Both the equip refresh and the backpack refresh are routed to the same handler, which
        // only rebuilds the layout that is currently shown.
        ListeningNotify(eNotifyMessage.C2C_Refresh_BackpackPanel, RefreshEquipPanel);
    }

    /// <summary>
    /// Opening the window always starts on the main panel, whatever layout was last shown.
    /// </summary>
    public override void OnOpenWindow(object data)
    {
        //显示主面板
        OpenFunctionPanel(false);
    }

    /// <summary>
    /// 刷新界面数据
    /// </summary>
    /// <param name="obj">刷新数据</param>
    void RefreshEquipPanel(object obj)
    {
        // The payload is null or not an Opcode for some senders; the effect and sound checks below
        // test for null first.
        Opcode opcode = obj as Opcode;

        // Only layouts 1 to 4 react, so a refresh while the main panel is up and the index is
        // still 0 does nothing.
        switch (mCurrentLayoutIndex)
        {
            //装备分解
            case 1:
                //刷新装备绑定
                LoadBreakdownList();

                // Layout 1 reloads from the breakdown list and bag, so the bound slots and bag
                // icons match the new item state before the sound plays.
                SoundMgr.Instance.PlaySound(SoundMgr.eSoundType.DecompositionEquip, false);
                break;
            //装备升级
            case 2:
                // Re-firing the current selection runs SelectEquip_Change again, which recomputes
                // the material count and costs for the selected item.
                upgrade_bag_Grid.GetComponent<RadioButton>().RefreshTrigger();
                // The upgrade effect and sound only play when the refresh came from an upgrade
                // message, not from other bag changes.
                if (opcode != null && opcode.MessageId == Opcode.CSEquipUpGrade)
                {
                    gi_ItemIcon1.transform.PlayUIEffect("effect_ui_zhuangbeishengji");
                    SoundMgr.Instance.PlaySound(SoundMgr.eSoundType.EquipUpgrade, false);
                }
                break;
            //属性改变
            case 3:
                RadioButton changeButton = recastAttrGrid.GetComponent<RadioButton>();
                // A negative SelectIndex means no attribute row is selected, so there is nothing
                // to re-read and the grid is left as it is.
                if (changeButton.SelectIndex >= 0)
                {
                    // Looks the equipment up again by id so the slot array is merged with its
                    // current attributes rather than the ones captured when it was selected.
                    this.mActionEquip = GameClient.Instance.ItemMap.GetItemById(this.mActionEquip.id) as Equip;
                    com_ItemInfo.SetData(this.mActionEquip);
                    //重铸物品栏位数据刷新
                    this.UpdateAttrSlot(changeButton.SelectIndex);
                    this.ShowAttrSlot(recastAttrGrid, false);
                    if (opcode != null && opcode.MessageId == Opcode.CSEquipRecast)
                    {
                        changeButton.Current.transform.PlayUIEffect("effect_ui_shuxingtisheng");
                    }
                }
                break;
            //属性回收
            case 4:
                RadioButton cleanButton = cleanAttrGrid.GetComponent<RadioButton>();
                if (cleanButton.SelectIndex >= 0)
                {
                    // Same re-read and merge as the recast case, but the rows are redrawn with
                    // clear mode on, which colors values that pass the library's upper check.
                    this.mActionEquip = GameClient.Instance.ItemMap.GetItemById(this.mActionEquip.id) as Equip;
                    com_ItemInfo.SetData(this.mActionEquip);
                    //重铸物品栏位数据刷新
                    this.UpdateAttrSlot(cleanButton.SelectIndex);
                    this.ShowAttrSlot(cleanAttrGrid, true);
                    if (opcode != null && opcode.MessageId == Opcode.CSEquipClear)
                    {
                        cleanButton.Current.transform.PlayUIEffect("effect_ui_shuxingtisheng");
                    }
                }
                break;
        }
    }

    /// <summary>
    /// 和服务器属性格子同步
    /// </summary>
    /// <param name="index"></param>
    void UpdateAttrSlot(int index)
    {
        // Merges the equipment's current attributes into mAttrGridSlot while keeping the slot
        // order. An attribute matching a slot by both isSkill and id only has its value copied in.
        // The first attribute with no matching slot is taken as the new one and written into the
        // given index, and the loop stops there. Example: with slots [A, B, C], selected index 1,
        // and a recast that turned B into D, A and C are updated in place and D is written to slot
        // 1, giving [A, D, C].
        List<Equip.EquipAppendAttribute> attrList = this.mActionEquip.appendProps;
        //当前装备属性列表
        for (int i = 0; i < attrList.Count; i++)
        {
            //遍历当前装备属性
            Equip.EquipAppendAttribute attr = attrList[i];
            // Set when a slot with the same kind and id was found for this attribute.
            bool b = false;
            //判断属性是否存在属性格子里面，
            for (int j = 0; j < this.mAttrGridSlot.Length; j++)
            {
                Equip.EquipAppendAttribute slotAttr = this.mAttrGridSlot[j];
                if (attr.isSkill == slotAttr.isSkill && attr.id == slotAttr.id)
                {
                    //存在，替换值
                    this.mAttrGridSlot[j].value = attr.value;
                    b = true;
                    break;
                }
            }
            //不存在，说明是新的属性
            if (!b)
            {
                // Only one new attribute is expected per operation, so after placing it the scan
                // ends without visiting later attributes.
                this.mAttrGridSlot[index] = attr;
                break;
            }
        }
    }

    /// <summary>
    /// 关闭提示信息面板
    /// </summary>
    /// <returns>The popup click.</returns>
    /// <param name="gb">Gb.</param>
    eClickResult TipsPopupClose_Click(GameButton gb)
    {
        // Hides the whole popup layer, including the tips and upgrade popups under it.
        popupPanel.SetActive(false);
        return eClickResult.None;
    }

    /// <summary>
    /// 打开信息提示
    /// </summary>
    eClickResult TipsPopup_Click(GameButton gb)
    {
        //重新整理信息格式
        UIBlacksmithPopup popup = GameCenter.WindowManager.OpenWindow("UIBlacksmithPopup", GameUIProxy.eUILayer.Popup) as UIBlacksmithPopup;
        // The localization key carries the current layout index, so layout 3 reads the key
        // "blackPopupInfo_3". On the main panel the index is whatever function was last open, or 0
        // before any.
        string info = GameCenter.LocalizeManager.Get(string.Format("blackPopupInfo_{0}", mCurrentLayoutIndex.ToString()));
        popup.ShowTips(info);
        return eClickResult.None;
    }

    /// <summary>
    /// 关闭装备功能面板
    /// </summary>
    /// <returns>The panel click.</returns>
    /// <param name="gb">Gb.</param>
    eClickResult CloseFunc_Click(GameButton gb)
    {
        // Returns to the main panel; the layout index, breakList and selections are kept until the
        // next function button resets them.
        OpenFunctionPanel(false);
        return eClickResult.None;
    }

    #region 功能面板控制
    /// <summary>
    /// 打开功能面板
    /// 控制功能面和装备面板显示
    /// </summary>
    /// <param name="active">If set to <c>true</c> active.</param>
    void OpenFunctionPanel(bool active)
    {
        // The function panel and the main panel are shown exclusively, and the popup layer is
        // hidden either way.
        functionPanel.SetActive(active);
        mainPanel.SetActive(!active);
        popupPanel.SetActive(false);
    }

    /// <summary>
    /// 设置功能面板显示内容
    /// </summary>
    /// <param name="index">Index.</param>
    void ShowLayout(int index)
    {
        // The index is stored before any grid is filled, because the selection handlers that fire
        // during loading switch on it.
        mCurrentLayoutIndex = index;
        OpenFunctionPanel(true);
        // Slot 0, the common layout, is handled inside the loop rather than by it. It is hidden
        // for layouts 1 and 2, which carry their own bag grids, and shown for 3 and 4, which use
        // its equipped/bag lists.
        for (int i = 1; i < layouts.Length; i++)
        {
            if (index == i)
            {
                if (i == 1 || i == 2)
                {
                    layouts[0].SetActive(false);
                }
                else
                {
                    layouts[0].SetActive(true);
                }
                layouts[i].SetActive(true);
            }
            else
            {
                layouts[i].SetActive(false);
            }
        }
    }
    #endregion

    /// <summary>
    /// 返回
    /// </summary>
    /// <returns>The click.</returns>
    /// <param name="gb">Gb.</param>
    eClickResult Back_Click(GameButton gb)
    {
        // Closes the whole window rather than just returning to the main panel.
        Close();
        return eClickResult.None;
    }

    #region 共有功能Panel组件
    /// <summary>
    /// Used by the recast and clear layouts. OnChange is assigned before Resets(0) so that any
    /// change raised while the first tab is selected already reaches CommonOption_Change.
    /// </summary>
    void InitCommonPanel()
    {
        rb_commonOption.OnChange = CommonOption_Change;
        rb_commonOption.Resets(0);
    }

    /// <summary>
    /// 共有按钮change事件
    /// 0：装备列表显示，1：背包物品显示
    /// </summary>
    /// <param name="index">Index.</param>
    void CommonOption_Change(int index, GameButton gb)
    {
        // Tab 0 shows the equipped items and tab 1 shows bag equipment; the two views are toggled
        // opposite to each other.
        bool b = (index == 0);
        roleEquip.SetActive(b);
        roleBag.SetActive(!b);
        if (b)
        {
            //设置装备列表
            com_RoleEquip.SetData(GameClient.Instance.Equip);
            RadioButton rb = com_RoleEquip.radio;
            rb.OnChange = SelectEquip_Change;
            if (rb.SelectIndex > -1)
            {
                rb.RefreshTrigger();
            }
            else
            {
                rb.SetRadio(0);
            }
        }
        else
        {
            //显示背包里面的装备
            List<ItemBase> items = GameClient.Instance.ItemMap.GetContainerItems(ContainerType.Bag);
            // Only bag items with an ItemType number below 19 that carry at least one appended
            // attribute are listed, since the recast and clear layouts act on appended attributes.
            List<string> ids = new List<string>();
            for (int i = 0; i < items.Count; i++)
            {
                if ((int)items[i].ItemType < 19)
                {
                    Equip equip = items[i] as Equip;
                    if (equip.appendProps.Count > 0)
                    {
                        ids.Add(items[i].id);
                    }
                }
            }
            this.LoadBagPanel(common_bag_Grid, ids);
        }
    }

    /// <summary>
    /// 选择装备列表的change事件
    /// </summary>
    /// <param name="index">Index.</param>
    /// <param name="gb">Gb.</param>
    void SelectEquip_Change(int index, GameButton gb)
    {

        // A null button means the selection was cleared, so the info view is emptied and
        // mActionEquip is left unchanged.
        if (gb == null)
        {
            com_ItemInfo.SetData(null);
            return;
        }

        // In layouts 3 and 4 with the equipped tab active, the index is a worn-equipment slot.
        // Every other case is a bag icon whose appendInfo holds the item id string set by
        // LoadBagPanel.
        if (mCurrentLayoutIndex > 2 && rb_commonOption.SelectIndex == 0)
        {
            mActionEquip = GameClient.Instance.Equip.GetEquip(index);
        }
        else
        {
            string id = gb.appendInfo as string;
            mActionEquip = GameClient.Instance.ItemMap.GetItem<Equip>(id);
        }
        com_ItemInfo.SetData(mActionEquip);
        
        switch (mCurrentLayoutIndex)
        {
            //装备升级
            case 2:
                GameIcon gameIcon = gb as GameIcon;
                if (gameIcon != null)
                {
                    // Copies the selected icon's look into both cost icons before the cost labels
                    // are filled.
                    gi_ItemIcon1.SetIcon(gameIcon.m_type, gameIcon.m_iconName, gameIcon.m_count, gameIcon.quality);
                    gi_ItemIcon2.SetIcon(gameIcon.m_type, gameIcon.m_iconName, gameIcon.m_count, gameIcon.quality);
                    if (mActionEquip != null)
                    {
                        // Upgrade costs are looked up by quality and then scaled by level. When
                        // quality has no upgrade data, the labels and button keep whatever
                        // visibility they had.
                        EquipUpgradeData eud = ItemMgr.Instance.GetUpgradeDataByQuality(mActionEquip.quality);
                        if (eud != null)
                        {
                            // Re-shows the cost widgets and button that Upgrade_Click hides when
                            // the bag has no upgradable equipment.
                            lab_upgrade_mat.gameObject.SetActive(true);
                            lab_upgrade_money.gameObject.SetActive(true);
                            btn_upgradeEquip.SetActive(true);
                            int count = GameClient.Instance.ItemMap.GetCountByItemId(ContainerType.Bag, eud.upgradeItemId);
                            // The material label shows how many of the upgrade material the bag
                            // holds over how many this level needs.
                            lab_upgrade_mat.TextLocalize("format{0}/{1}", count.ToString(), eud.GetCostItemNumber(mActionEquip.Level).ToString());
                            lab_upgrade_money.TextLocalize("formatX{0}", eud.GetCostGoldNumber(mActionEquip.Level).ToString());
                            
                            // Integer division gives the level band and the info shows the band's
                            // ceiling. Example: level 23 gives 23 / 10 = 2 and shows 30, while
                            // level 30 gives 3 and shows 40.
                            int i =  mActionEquip.Level / 10;
                            lab_upgrade_info.TextLocalize("upgradeEquipInfo", new object[] { mActionEquip.Level.ToString(), (i + 1) * 10 });
                        }
                    }
                }
                break;
            //属性改变
            case 3:
                // With no equipment the slot array is empty, so ShowAttrSlot creates no rows.
                if (mActionEquip == null)
                {
                    mAttrGridSlot = new Equip.EquipAppendAttribute[0];
                }
                else
                {
                    // Snapshot of the attributes in their current order. UpdateAttrSlot later
                    // merges refreshed values into this array so the row order survives a recast
                    // or clear.
                    mAttrGridSlot = mActionEquip.appendProps.ToArray();
                }
                ShowAttrSlot(recastAttrGrid, false);
                break;
            //属性回收
            case 4:
                if (mActionEquip == null)
                {
                    mAttrGridSlot = new Equip.EquipAppendAttribute[0];
                }
                else
                {
                    mAttrGridSlot = mActionEquip.appendProps.ToArray();
                }
                ShowAttrSlot(cleanAttrGrid, true);
                break;
        }

    }

    /// <summary>
    /// 加载角色背包,特殊化设计
    /// </summary>
    /// <param name="grid">Grid.</param>
    /// <param name="ids">Item ids.</param>
    void LoadBagPanel(UIGrid grid, List<string> ids)
    {
        // Rebuilds an icon grid from item ids while trying to keep the previously selected item
        // selected. The grid always has at least 15 icons, padded with empty ones: 4 ids give 15
        // icons of which 11 are empty, and 20 ids give 20 icons.
        RadioButton rb2 = grid.GetComponent<RadioButton>();
        int resetIndex = 0;
        // Remembers the id of the icon selected before the rebuild, so the same item can be
        // reselected at its new position.
        string prevId = null;
        if (rb2.Current != null)
        {
            prevId = rb2.Current.appendInfo as string;
        }
        QUtil.AddChilds<GameIcon>(grid, this.itemPrefab, ids.Count > 15 ? ids.Count : 15, (icon, index) =>
        {
            if (index < ids.Count)
            {
                ItemBase itemBase = GameClient.Instance.ItemMap.GetItemById(ids[index]);
                icon.appendInfo = ids[index];
                icon.SetIcon(eIconType.equip, itemBase.iconName, itemBase.itemNum, itemBase.quality);
                // Filled icons are grouped into the radio selection and empty padding icons are
                // excluded from it, so only real items can be selected.
                icon.notGrouped = false;
                if (!string.IsNullOrEmpty(prevId) && prevId.Equals(ids[index]))
                {
                    // If the previous item is no longer in the list, resetIndex stays 0 and the
                    // first icon is selected.
                    resetIndex = index;
                }
            }
            else
            {
                icon.appendInfo = null;
                icon.SetEmptyIcon();
                icon.notGrouped = true;
            }
        });
        // Bag selections all go through SelectEquip_Change, which reads the id from the icon's
        // appendInfo.
        rb2.OnChange = SelectEquip_Change;
        if (ids.Count <= 0)
        {
            rb2.Resets(true);
        }
        else
        {
            rb2.Resets(resetIndex);
            // The scroll view is reset only when the first icon is selected; a kept selection
            // further down leaves the scroll position alone.
            if (resetIndex <= 0)
            {
                QUtil.ResetScrollView(grid);
            }
        }
    }
    #endregion
    #region 装备分解
    /// <summary>
    /// Opening the breakdown layout starts a fresh breakList, dropping anything bound in an earlier
    /// visit, then loads the bar and bag. The layout's button handlers are assigned here; since
    /// they are assigned rather than added, reopening does not stack them.
    /// </summary>
    eClickResult Breakdown_Click(GameButton gb)
    {
        lab_functionTitle.TextLocalize("equipBreakdown");
        this.ShowLayout(1);
        GameButton.Get(btn_addInEquip).onClick = AddInEquip_Click;
        GameButton.Get(btn_autoAddInEquip).onClick = AutoAddInEquip_Click;
        GameButton.Get(btn_breakdownEquip).onClick = StartBreakdownEquip_Click;
        breakList = new List<string>();
        this.LoadBreakdownList();
        return eClickResult.None;
    }

    eClickResult StartBreakdownEquip_Click(GameButton gb)
    {
        // Totals the decomposition yield per resulting item id across all bound equipment.
        // Example: two bound items that each resolve into the same material, 3 and 2 of it, give
        // one entry with a count of 5.
        Dictionary<int, int> itemDic = new Dictionary<int, int>();
        for (int i = 0; i < breakList.Count; i++)
        {
            int itemId = GameClient.Instance.ItemMap.GetItemById(breakList[i]).itemId;
            EquipData data = ItemMgr.Instance.GetEquipDataById(itemId);
            if (!itemDic.ContainsKey(data.resolveItemId))
            {
                itemDic.Add(data.resolveItemId, data.resolveItemCount);
            }
            else
            {
                itemDic[data.resolveItemId] += data.resolveItemCount;
            }
        }
        StringBuilder sb = new StringBuilder();
        foreach (KeyValuePair<int, int> kvp in itemDic)
        {
            ItemDataBase db = ItemMgr.Instance.GetBaseData(kvp.Key);
            // One line per resulting item, with its name colored by quality and the total count.
            sb.AppendLine(GameCenter.LocalizeManager.GetFormat("format{0}x{1}", GameString.SetQualityColor(db.ItemName, db.Quality), kvp.Value.ToString()));
        }
        //是否分解的弹出信息
        GameCenter.ShowPopup(GameCenter.LocalizeManager.GetFormat("breakdownPopupText{0}", sb.ToString()), StartBreakdownEquip);
        return eClickResult.None;
    }

    /// <summary>
    /// 分解装备,消息到服务器队列，
    /// 之后刷新背包里面的装备列表
    /// </summary>
    void StartBreakdownEquip(object param)
    {
        // Sends the whole bound list in one message and then empties it. The following refresh
        // notification rebuilds the layout through RefreshEquipPanel with an empty bar.
        if (breakList != null && breakList.Count > 0)
        {
            MessagesSend.EquipResolve(breakList);
            breakList.Clear();
        }
    }

    /// <summary>
    /// 装备分解界面列表
    /// </summary>
    void LoadBreakdownList(Action<List<string>> autoAction = null)
    {
        // Candidates are bag equipment with no gems and purple or orange quality. breakList must
        // already exist, which Breakdown_Click ensures before the first call.
        List<ItemBase> list = GameClient.Instance.ItemMap.FilterItems(ContainerType.Bag,
           item =>
            {
                Equip e = item as Equip;

                if (e != null && e.gems.Count < 1)
                {
                    if (e.quality == eItemQuality.Purple || e.quality == eItemQuality.Orange)
                    {
                        return true;
                    }
                }
                return false;
            });
        //按照品质-等级进行排序
        list.Sort((ItemBase item1, ItemBase item2) =>
        {
            // Sorts by quality first and by level within equal quality, both ascending, so the
            // lowest purple items come first. The cast to Equip holds because the filter only
            // keeps Equip items.
            if (item1.quality != item2.quality)
            {
                return item1.quality.CompareTo(item2.quality);
            }
            return ((Equip)item1).Level.CompareTo(((Equip)item2).Level);
        });
        //装备ID容器
        List<string> ids = new List<string>();
        for (int i = 0; i < list.Count; i++)
        {
            ids.Add(list[i].id);
        }
        //自动返回物品
        if (autoAction != null)
        {
            // The callback runs before bound ids are removed, so it sees the full candidate list
            // and must skip ids already in breakList itself.
            autoAction(ids);
        }
        //移除已经绑定过的物品(数据库内刷新将会移除)
        for (int i = 0; i < breakList.Count; i++)
        {
            // Bound items are taken out of the bag list so an item cannot appear in both the bar
            // and the bag.
            if(ids.Contains(breakList[i]))
            {
                ids.Remove(breakList[i]);
            }
        }
        //设置按钮的背景状态
        //分解按钮
        if (breakList.Count < 1)
        {
            // The breakdown button is greyed and disabled while nothing is bound.
            SetButtonBackground(btn_breakdownEquip, eButtonBackground.Normal_Gray, false);
        }
        else
        {
            //重新启用
            SetButtonBackground(btn_breakdownEquip, eButtonBackground.Normal_Green, true);
        }
        // Adding is disabled when no candidates remain or when all 6 bar slots are used; 6 is also
        // the bar size in LoadBreakdownBar and the cap in both add handlers.
        if (ids.Count <= 0 || breakList.Count >= 6)
        {
            SetButtonBackground(btn_autoAddInEquip, eButtonBackground.Normal_Gray, false);
            SetButtonBackground(btn_addInEquip, eButtonBackground.Normal_Gray, false);
        }
        else
        {
            //重新启用
            SetButtonBackground(btn_autoAddInEquip, eButtonBackground.Normal_Blue, true);
            SetButtonBackground(btn_addInEquip, eButtonBackground.Normal_Blue, true);
        }
        LoadBreakdownBar(breakList);
        LoadBagPanel(breakdown_bag_Grid, ids);
    }
    /// <summary>
    /// 设置按钮状态
    /// </summary>
    /// <param name="go"></param>
    /// <param name="background"></param>
    /// <param name="active"></param>
    void SetButtonBackground(GameObject go, eButtonBackground background, bool active)
    {
        // The sprite is always restyled, but the enabled state is only applied when the object
        // also has a GameButton.
        UISprite sprite = go.GetComponent<UISprite>();
        sprite.SetButtonBackground(background);
        GameButton button = go.GetComponent<GameButton>();
        if (button != null)
        {
            button.Active = active;
        }
    }
    /// <summary>
    /// Always builds exactly 6 slots. Bound items fill the first slots and clicking one removes it
    /// from breakList, while the remaining slots are empty and ignore clicks.
    /// </summary>
    void LoadBreakdownBar(List<string> ids)
    {
        if (ids == null)
        { return; }
        QUtil.AddChilds<GameIcon>(breakdownGrid, this.itemPrefab, 6, (icon, i) =>
        {
            if (i < ids.Count)
            {
                ItemBase itemInfo = GameClient.Instance.ItemMap.GetItemById(ids[i]);
                icon.appendInfo = ids[i];
                //设置ICON
                icon.SetIcon(eIconType.equip, itemInfo.iconName, itemInfo.itemNum, itemInfo.quality);
                icon.onClick = RemoveByBreakdown;
            }
            else
            {
                icon.appendInfo = null;
                icon.SetEmptyIcon();
                icon.onClick = null;
            }
        });
    }
    #region 分解背包配置
    /// <summary>
    /// 添加到栏位
    /// </summary>
    eClickResult AddInEquip_Click(GameButton gb)
    {
        // Moves the icon selected in the bag into the breakdown bar, provided it holds an item id
        // and the bar has fewer than 6 entries.
        RadioButton rb = breakdown_bag_Grid.GetComponent<RadioButton>();

        if (rb.Current != null)
        {
            string id = rb.Current.appendInfo as string;
            if (id != null && breakList.Count < 6)
            {
                breakList.Add(id);
            }
            // Rebuilds after the change so the added item leaves the bag list and the button
            // states update.
            LoadBreakdownList();
        }
        return eClickResult.None;
    }

    /// <summary>
    /// 自动添加装备按钮
    /// </summary>
    eClickResult AutoAddInEquip_Click(GameButton gb)
    {
        // Fills the bar from the sorted candidates, lowest quality and level first, skipping ids
        // already bound and stopping at 6.
        LoadBreakdownList((List<string> ids) =>
        {
            for (int i = 0; i < ids.Count; i++)
            {
                if (!breakList.Contains(ids[i]))
                {
                    breakList.Add(ids[i]);
                    if (breakList.Count >= 6)
                    {
                        break;
                    }
                }
            }
        });
        return eClickResult.None;
    }

    /// <summary>
    /// 根据分解栏位移除装备
    /// </summary>
    eClickResult RemoveByBreakdown(GameButton gb)
    {
        string id = gb.appendInfo as string;

        // Removes the clicked bar item so that the rebuild below returns it to the bag list.
        if (id != null && breakList.Contains(id))
        {
            breakList.Remove(id);
        }
        this.LoadBreakdownList();
        return eClickResult.None;
    }
    #endregion
    #endregion
    #region 装备升级
    /// <summary>
    /// 装备升级
    /// </summary>
    eClickResult Upgrade_Click(GameButton gb)
    {
        lab_functionTitle.TextLocalize("equipUpgrade");
        ShowLayout(2);
        // Lists bag items that pass IsPurpleOrOrangeEquip; the selection that LoadBagPanel
        // triggers fills the cost widgets through SelectEquip_Change.
        List<ItemBase> list = GameClient.Instance.ItemMap.GetContainerItems(ContainerType.Bag);
        List<string> ids = new List<string>();
        for (int i = 0; i < list.Count; i++)
        {
            if (IsPurpleOrOrangeEquip(list[i]))
            {
                ids.Add(list[i].id);
            }
        }
        LoadBagPanel(upgrade_bag_Grid, ids);
        // With nothing to upgrade, the cost icons are blanked and the labels and button hidden.
        // SelectEquip_Change shows them again once an item with upgrade data is selected.
        if (ids.Count < 1)
        {//提示没有可以升级的装备
            gi_ItemIcon1.SetEmptyIcon();
            gi_ItemIcon2.SetEmptyIcon();
            lab_upgrade_mat.gameObject.SetActive(false);
            lab_upgrade_money.gameObject.SetActive(false);
            btn_upgradeEquip.SetActive(false);
            lab_upgrade_info.TextLocalize("notUpgradeEquip");
        }
        GameButton.Get(btn_upgradeEquip).onClick = UpgradeEquip_Click;
        return eClickResult.None;
    }

    bool IsPurpleOrOrangeEquip(ItemBase item)
    {
        // Accepts ItemType numbers up to 18 with purple or orange quality; that range matches the
        // below-19 check used for the common bag list.
        return (int)item.ItemType <= 18 && (item.quality == eItemQuality.Purple || item.quality == eItemQuality.Orange);
    }

    /// <summary>
    /// 升级装备
    /// </summary>
    eClickResult UpgradeEquip_Click(GameButton gb)
    {
        // Relies on the upgrade button only being visible while an upgradable item is selected, so
        // Current and its id are present.
        RadioButton rb = upgrade_bag_Grid.GetComponent<RadioButton>();
        string id = rb.Current.appendInfo as string;//id不为空
        Equip equip = GameClient.Instance.ItemMap.GetItem<Equip>(id);
        EquipUpgradeData eud = ItemMgr.Instance.GetUpgradeDataByQuality(equip.quality);
        // Level 1 counts as 0, so the check asks whether the current level plus 10 exceeds the
        // player's level. Example: an item at level 20 with a player at level 25 gives 30 > 25,
        // and the warning popup is shown before the upgrade popup.
        if ((equip.Level == 1 ? 0 : equip.Level) + 10 > GameClient.Instance.m_UserData.CurLevel)
        {
            //升级到下一级大于英雄等级，弹出提示
            GameCenter.ShowPopup(GameCenter.LocalizeManager.Get("exceedLevelTips"),
                (obj) =>
                {
                    UIBlacksmithPopup popup = GameCenter.WindowManager.OpenWindow("UIBlacksmithPopup", GameUIProxy.eUILayer.Popup) as UIBlacksmithPopup;
                    // The upgrade popup lists the current appended attributes and the retain cost
                    // from the quality's upgrade data. Its callback passes the player's
                    // keep-attributes choice to EquipUpgrade.
                    popup.ShowUpgradePopup(GetEquipAppendAttributeFormat(equip), true, eud.retainAttrDiamond, (save) =>
                    {
                        if (equip != null)
                        {
                            equip.EquipUpgrade(save);
                        }
                    });
                });
        }
        else
        {
            // Same upgrade popup as the warned path, shown directly when the level check passes.
            UIBlacksmithPopup popup = GameCenter.WindowManager.OpenWindow("UIBlacksmithPopup", GameUIProxy.eUILayer.Popup) as UIBlacksmithPopup;
            popup.ShowUpgradePopup(GetEquipAppendAttributeFormat(equip), true, eud.retainAttrDiamond, (save) =>
            {
                if (equip != null)
                {
                    equip.EquipUpgrade(save);
                }
            });
        }
        return eClickResult.None;
    }

    /// <summary>
    /// 格式化装备累加属性
    /// </summary>
    /// <param name="equip"></param>
    /// <returns></returns>
    string GetEquipAppendAttributeFormat(Equip equip)
    {
        // Builds one line per appended attribute, giving its name and formatted value, for the
        // upgrade popup.
        StringBuilder sb = new StringBuilder();
        if (equip != null)
        {
            for (int i = 0; i < equip.appendProps.Count; i++)
            {
                Equip.EquipAppendAttribute attr = equip.appendProps[i];
                // Skill attributes take their name from the skill descriptions and are never
                // formatted as percentages; other attributes use the attribute library, whose data
                // decides the percent format.
                if (attr.isSkill)
                {
                    //技能类属性
                    BattleSkillDesc desc = BattleSkillManager.Instance.SkillDesc[attr.id];
                    sb.AppendLine(string.Format("{0}{1}", desc.Name, Equip.AttributeValueToString(attr.value, false, false)));
                }
                else
                {
                    AttributeData data = AttributeLibraryMgr.Instance.GetAttributeDataById(attr.id);
                    sb.AppendLine(string.Format("{0}{1}", data.name, Equip.AttributeValueToString(attr.value, data.isPercent, false)));
                }
            }
        }
        return sb.ToString();
    }

    #endregion
    #region 装备属性
    /// <summary>
    /// 改变装备属性
    /// </summary>
    eClickResult ChangeAttr_Click(GameButton gb)
    {
        // ShowLayout runs first so that mCurrentLayoutIndex is 3 when InitCommonPanel's selection
        // reaches SelectEquip_Change and builds the recast rows.
        ShowLayout(3);
        InitCommonPanel();
        lab_functionTitle.TextLocalize("equipAttrRecast");
        lab_actionInfo.TextLocalize("recastEquipAttrInfo");
        return eClickResult.None;
    }
    /// <summary>
    /// 装备属性格子
    /// </summary>
    void ShowAttrSlot(UIGrid grid, bool isClean)
    {
        // Creates one row per entry in mAttrGridSlot, in slot order. Each row stores its attribute
        // in appendInfo, which StartRecastAttribute and StartCleanAttribute read back from the
        // current selection.
        QUtil.AddChilds<GameButton>(grid, this.attrItemPrefab, this.mAttrGridSlot.Length, (gb, index) =>
        {
            Equip.EquipAppendAttribute attr = this.mAttrGridSlot[index];
            UILabel label = gb.transform.Find("Label").GetComponent<UILabel>();
            string attrName;
            string attrValue;
            //判断是否技能属性
            if (attr.isSkill)
            {
                BattleSkillDesc desc = BattleSkillManager.Instance.SkillDesc[attr.id];
                attrName = desc.Name;
                // In clear mode a value for which the library's upper check returns true is drawn
                // green; recast mode never colors values.
                if (isClean && AttributeLibraryMgr.Instance.CheckValuePropUpper(true, attr.id, mActionEquip.Level, attr.value))
                {
                    attrValue = Equip.AttributeValueToString(attr.value, false, false).SetStringColor(GameString.eColor.Green);
                }
                else
                {
                    attrValue = Equip.AttributeValueToString(attr.value, false, false);
                }
            }
            else
            {
                AttributeData data = AttributeLibraryMgr.Instance.GetAttributeDataById(attr.id);
                attrName = data.name;
                if (isClean && AttributeLibraryMgr.Instance.CheckValuePropUpper(false, data.id, mActionEquip.Level, attr.value))
                {
                    attrValue = Equip.AttributeValueToString(attr.value, data.isPercent, false).SetStringColor(GameString.eColor.Green);
                }
                else
                {
                    attrValue = Equip.AttributeValueToString(attr.value, data.isPercent, false);
                }
            }

            label.text = string.Format("{0}     {1}", attrName, attrValue);
            gb.appendInfo = attr;
        });

        RadioButton curRb = grid.GetComponent<RadioButton>();
        int i = curRb.SelectIndex;
        // A selection past the first row is kept and scrolled into view. Index 0 or no selection
        // (-1) falls back to selecting the first row.
        if (i > 0)
        {
            curRb.Resets(curRb.SelectIndex);
            QUtil.ScrollToIndex(grid, i);
        }
        else
        {
            curRb.Resets(0);
        }
    }
    /// <summary>
    /// 开始重铸
    /// 在重铸时候弹出提示窗口
    /// </summary>
    eClickResult StartRecastAttr_Click(GameButton gb)
    {
        if (mActionEquip == null)
        {
            return eClickResult.None;
        }
        // b_NotPopupMark[0] holds the recast confirmation choice. While it is false, a popup shows
        // the quality's diamond cost first; once set, the recast runs at once with the stored
        // flag.
        if (!GameClient.Instance.b_NotPopupMark[0])
        {
            EquipRecastData eqd = ItemMgr.Instance.GetRecastDataByQuality(mActionEquip.quality);//获得数据模板
            string a = GameCenter.LocalizeManager.GetFormat("recastPopupText{0}", eqd.diamond.ToString());
            GameCenter.ShowOptionPopup(a, StartRecastAttribute);
        }
        else
        {
            StartRecastAttribute(null, GameClient.Instance.b_NotPopupMark[0]);
        }
        return eClickResult.None;
    }

    void StartRecastAttribute(object param, bool notPopup)
    {
        // Stores the flag the option popup passed back, so later recasts skip or show the
        // confirmation accordingly.
        GameClient.Instance.b_NotPopupMark[0] = notPopup;

        if (mActionEquip != null)
        {
            RadioButton rb = recastAttrGrid.GetComponent<RadioButton>();
            if (rb.Current != null)
            {
                // Recasts the attribute held by the selected row. The refresh that follows is
                // merged into the slot array by UpdateAttrSlot.
                Equip.EquipAppendAttribute equipAttr = rb.Current.appendInfo as Equip.EquipAppendAttribute;
                mActionEquip.AttributeRecast(equipAttr);
            }
        }
    }
    #endregion
    #region 属性回收
    /// <summary>
    /// 属性回收
    /// </summary>
    eClickResult RecastAttr_Click(GameButton gb)
    {
        // As in ChangeAttr_Click, the layout index is set to 4 before the common panel triggers a
        // selection, so the clear rows are built.
        ShowLayout(4);
        InitCommonPanel();
        lab_functionTitle.TextLocalize("equipAttrClean");
        lab_actionInfo.TextLocalize("cleanEquipAttrInfo");
        return eClickResult.None;
    }

    /// <summary>
    /// 开始清理装备属性
    /// </summary>
    eClickResult StartCleanAttr_Click(GameButton gb)
    {
        if (mActionEquip == null)
        {
            return eClickResult.None;
        }
        // b_NotPopupMark[1] is the confirmation flag for normal clearing, and the popup shows the
        // gold cost for the quality and level.
        if (!GameClient.Instance.b_NotPopupMark[1])
        {
            EquipClearData eqd = ItemMgr.Instance.GetClearDataByQuality(mActionEquip.quality);//获得数据模板
            string a = GameCenter.LocalizeManager.GetFormat("cleanPopupText{0}", eqd.GetGoldConsume(mActionEquip.Level).ToString());
            GameCenter.ShowOptionPopup(a, StartCleanAttribute);
        }
        else
        {
            StartCleanAttribute(null, GameClient.Instance.b_NotPopupMark[1]);
        }
        return eClickResult.None;
    }

    void StartCleanAttribute(object param, bool notPopup)
    {
        // The param decides the mode: null is a normal clear and stores flag 1, any other value is
        // an advanced clear and stores flag 2. The direct advanced path passes true.
        if (param == null)
        {
            GameClient.Instance.b_NotPopupMark[1] = notPopup;
        }
        else
        {
            GameClient.Instance.b_NotPopupMark[2] = notPopup;
        }
        RadioButton rb = cleanAttrGrid.GetComponent<RadioButton>();
        if (rb.Current != null)
        {
            Equip.EquipAppendAttribute equipAttr = rb.Current.appendInfo as Equip.EquipAppendAttribute;
            if (equipAttr != null)
            {
                // The second argument is true only for the advanced clear. Callers return early
                // when mActionEquip is null, so it is set whenever this is reached through them.
                mActionEquip.AttributClear(equipAttr, param == null ? false : true);
            }
        }
    }

    /// <summary>
    /// 开始高级清理
    /// </summary>
    eClickResult StartAdvancedClean_Click(GameButton gb)
    {
        if (mActionEquip == null)
        {
            return eClickResult.None;
        }
        // b_NotPopupMark[2] is the confirmation flag for advanced clearing, and the popup shows
        // the quality's diamond cost instead of gold.
        if (!GameClient.Instance.b_NotPopupMark[2])
        {
            EquipClearData eqd = ItemMgr.Instance.GetClearDataByQuality(mActionEquip.quality);//获得数据模板
            string a = GameCenter.LocalizeManager.GetFormat("advancedCleanPopupText{0}", eqd.diamond.ToString());
            GameCenter.ShowOptionPopup(a, StartCleanAttribute, GameCenter.LocalizeManager.Get("ok"), true);
        }
        else
        {
            // Passes true as param so StartCleanAttribute takes the advanced branch.
            StartCleanAttribute(true, GameClient.Instance.b_NotPopupMark[2]);
        }
        return eClickResult.None;
    }
    #endregion

}
