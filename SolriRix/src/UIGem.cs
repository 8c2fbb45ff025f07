/*
 * Runs the gem window: an option panel leads into a function panel in either inlay mode or
 * composite mode, chosen by OpenFunction and remembered in isInlayFunction. In inlay mode the
 * player picks a worn or bagged piece of equipment, and the two slot icons route clicks into
 * punching a hole, mounting a gem through a selection popup, or demounting one. In composite mode
 * the player picks a bag gem and can synthesize the next level. The selected item and slot live in
 * mActionItem and mActionSlotIndex, and each backpack refresh notification plays a matching effect
 * and rebuilds the current mode through OpenFunction.
 */
using System.Collections.Generic;
using S1;
using UnityEngine;

public class UIGem : UIWindow
{
    /// <summary>
    /// iconPrefab is the cell that LoadBag clones into both bag grids.
    /// </summary>
    public GameObject btn_back, btn_inlay, btn_composite, iconPrefab;

    #region 选项面板
    public GameObject optionPanel;
    #endregion

    #region 功能面板 附加操作功能的面板
    public GameObject functionPanel;// 功能面板
    public GameObject btn_closeFunc;
    public UILabel lab_funcTitle;
    public UIGrid bagGrid;
    public UILabel lab_action_title;//左侧标签
    
    /// <summary>
    /// Shows the details of whichever item SelectItem_Change picks.
    /// </summary>
    private ItemInfoComponent com_ItemInfo;
    #endregion

    #region 镶嵌打孔部分 选项和部位按钮
    public GameObject inlayPanel;
    public GameObject roleEquip, roleBag;
    public RadioButton inlayOption;
    /// <summary>
    /// Created with two entries in BindComponent; ShowInlayGem indexes it by zero-based slot up to
    /// slotCeiling, so an equipment's slotCeiling must not exceed 2.
    /// </summary>
    public GameIcon[] ic_InlaySlots;
    /// <summary>
    /// Bag counts of the items needed for the first and second hole.
    /// </summary>
    public UILabel lab_punchItemNumber1, lab_punchItemNumber2;
    private RoleEquipComponent com_RoleEquip;
    #endregion

    #region 宝石合成部分
    public GameObject compositePanel;
    public UIGrid compositeBagGrid;
    public GameIcon compositeItem1, compositeItem2;
    public UILabel lab_itemName1, lab_itemName2, lab_compositeExpend;
    public GameObject btn_compositeGem;
    #endregion

    private bool isInlayFunction = false;//是镶嵌还是合成
    /// <summary>
    /// Set only by SelectItem_Change; the inlay callbacks cast it to Equip and the composite view
    /// to Item.
    /// </summary>
    private ItemBase mActionItem = null;//当前操作的物品
    /// <summary>
    /// Zero-based; written by SelectInlaySlot and read by SelectInlayGem and by the inlay effect in
    /// RefreshBackpack.
    /// </summary>
    private int mActionSlotIndex = 0;//当前操作的镶嵌位置

    public override void BindComponent()
    {
        #region Option
        QUtil.FindTo(this.transform, "panel/btn_back", ref this.btn_back);
        QUtil.FindTo(this.transform, "panel/inlay", ref this.btn_inlay);
        QUtil.FindTo(this.transform, "panel/composite", ref this.btn_composite);
        QUtil.FindTo(this.transform, "Prefabs/item", ref this.iconPrefab);

        QUtil.FindTo(this.transform, "panel", ref this.optionPanel);
        #endregion

        QUtil.FindTo(this.transform, "functions", ref this.functionPanel);
        var functionT = this.functionPanel.transform;
        QUtil.FindTo(functionT, "btn_close", ref this.btn_closeFunc);
        QUtil.FindTo<UILabel>(functionT, "title/Label", ref this.lab_funcTitle);

        #region Inlay
        QUtil.FindTo(functionT, "rightPanel/inlayLayout", ref this.inlayPanel);
        QUtil.FindTo(functionT, "rightPanel/gemCompositeLayout", ref this.compositePanel);

        QUtil.FindTo<UILabel>(functionT, "rightPanel/actionBg/Label", ref this.lab_action_title);

        QUtil.FindTo(this.inlayPanel.transform, "roleEquip", ref this.roleEquip);
        QUtil.FindTo(this.inlayPanel.transform, "roleBag", ref this.roleBag);

        QUtil.FindTo<RadioButton>(this.inlayPanel.transform, "option", ref this.inlayOption);
        QUtil.FindTo<UIGrid>(this.roleBag.transform, "Scroll View/Grid", ref this.bagGrid);

        // The array is sized here, which fixes how many slot icons the window can show.
        this.ic_InlaySlots = new GameIcon[2];
        QUtil.FindTo<GameIcon>(this.inlayPanel.transform, "slots/item_1", ref this.ic_InlaySlots[0]);
        QUtil.FindTo<GameIcon>(this.inlayPanel.transform, "slots/item_2", ref this.ic_InlaySlots[1]);
        QUtil.FindTo<UILabel>(this.inlayPanel.transform, "lab_itemNumber1", ref this.lab_punchItemNumber1);
        QUtil.FindTo<UILabel>(this.inlayPanel.transform, "lab_itemNumber2", ref this.lab_punchItemNumber2);
        #endregion

        #region GemComposite
        QUtil.FindTo<UIGrid>(this.compositePanel.transform, "roleBag/Scroll View/Grid", ref this.compositeBagGrid);
        QUtil.FindTo<GameIcon>(this.compositePanel.transform, "item_1", ref this.compositeItem1);
        QUtil.FindTo<GameIcon>(this.compositePanel.transform, "item_2", ref this.compositeItem2);
        QUtil.FindTo<UILabel>(this.compositePanel.transform, "lab_name1", ref this.lab_itemName1);
        QUtil.FindTo<UILabel>(this.compositePanel.transform, "lab_name2", ref this.lab_itemName2);
        QUtil.FindTo<UILabel>(this.compositePanel.transform, "lab_expend", ref this.lab_compositeExpend);
        QUtil.FindTo(this.compositePanel.transform, "btn_composite", ref this.btn_compositeGem);
        #endregion
    }

    protected override void OnInit()
    {
        // The item-info and worn-equipment components are appended once and sized and positioned
        // here; later code only feeds them data.
        this.com_ItemInfo = this.AppendComponent(this.functionPanel.transform, eUIComponents.ItemInfoComponent, true) as ItemInfoComponent;
        this.com_ItemInfo.SetComponentHeight(989);
        this.com_ItemInfo.SetComponentPosition(-172f, -32f);

        this.com_RoleEquip = this.AppendComponent(this.roleEquip.transform, eUIComponents.RoleEquipComponent, true) as RoleEquipComponent;
        this.com_RoleEquip.SetComponentHeight(505);
        this.com_RoleEquip.SetComponentPosition(0, 152);

        GameButton.Get(this.btn_back).onClick = Back_Click;
        GameButton.Get(this.btn_inlay).onClick = Inlay_Click;
        GameButton.Get(this.btn_composite).onClick = Composite_Click;
        GameButton.Get(this.btn_closeFunc).onClick = CloseFuntion_Click;

        // Every backpack refresh rebuilds whichever function view is open.
        this.ListeningNotify(eNotifyMessage.C2C_Refresh_BackpackPanel, this.RefreshBackpack);

        // Starts on the option panel with the function panel hidden.
        this.InitPanel();
    }

    private void InitPanel()
    {
        // The handler ignores its button argument, so null is passed.
        this.CloseFuntion_Click(null);
    }

    private eClickResult CloseFuntion_Click(GameButton gb)//关闭功能面板，显示选项
    {
        this.optionPanel.SetActive(true);
        this.functionPanel.SetActive(false);
        return eClickResult.None;
    }

    private eClickResult Back_Click(GameButton gb)
    {
        Close(true);
        return eClickResult.None;
    }

    private eClickResult Composite_Click(GameButton gb)
    {
        this.OpenFunction(false);
        return eClickResult.None;
    }

    private eClickResult Inlay_Click(GameButton gb)
    {
        this.OpenFunction(true);
        return eClickResult.None;
    }

    /// <summary>
    /// 打开传入功能界面inlay镶嵌gemComposite宝石合成
    /// </summary>
    /// <param name="isInlay"></param>
    public void OpenFunction(bool isInlay)
    {
        this.optionPanel.SetActive(false);
        this.functionPanel.SetActive(true);
        this.isInlayFunction = isInlay;
        if (this.isInlayFunction)//镶嵌
        {
            this.inlayPanel.SetActive(true);
            this.compositePanel.SetActive(false);
            GameUIExtend.TextLocalize(this.lab_funcTitle, "gemInlay");
            GameUIExtend.TextLocalize(this.lab_action_title, "gemInlayInfo");
            this.inlayOption.OnChange = InlayOption_Change;
            // Design values 3 and 4 are the item ids that SelectInlaySlot uses for the first and
            // second hole (3 plus the current punch count), so these labels show how many of each
            // the bag holds.
            this.lab_punchItemNumber1.text = GameClient.Instance.ItemMap.GetCountByItemId(ContainerType.Bag, Singleton<GameDesignMgr>.Instance.GetDesignValue(3)).ToString();
            this.lab_punchItemNumber2.text = GameClient.Instance.ItemMap.GetCountByItemId(ContainerType.Bag, Singleton<GameDesignMgr>.Instance.GetDesignValue(4)).ToString();
            // Slot clicks are rebound on every rebuild; the slot icons' appendInfo, set by
            // ShowInlayGem, tells the handler whether a gem is mounted.
            this.ic_InlaySlots[0].onClick = Click_Punch_1;
            this.ic_InlaySlots[1].onClick = Click_Punch_2;

            // A non-zero tab selection is kept by refreshing it so a rebuild stays on the chosen
            // tab; otherwise the first tab, worn equipment, is selected.
            if (this.inlayOption.SelectIndex > 0) this.inlayOption.RefreshTrigger();
            else this.inlayOption.SetRadio(0, true);
        }
        else//合成
        {
            GameButton.Get(this.btn_compositeGem).onClick = Start_CompositeGem_Click;
            this.compositePanel.SetActive(true);
            this.inlayPanel.SetActive(false);
            GameUIExtend.TextLocalize(this.lab_funcTitle, "gemComposite");
            GameUIExtend.TextLocalize(this.lab_action_title, "gemCompositeInfo");
            // Only gems in the bag are listed.
            var items = GameClient.Instance.ItemMap.FilterItemIds(ContainerType.Bag, (item) =>
            {
                return item.ItemType == eItemType.Gem;
            });
            this.LoadBag(this.compositeBagGrid, items);
            var radio = this.compositeBagGrid.GetComponent<RadioButton>();
            radio.OnChange = SelectItem_Change;
            // Keeps the previously selected gem cell across rebuilds when its index is above 0,
            // otherwise resets to the first cell.
            if (radio.SelectIndex > 0) radio.Resets(radio.SelectIndex);
            else radio.Resets(0);
        }
    }

    #region Inlay Event

    private eClickResult Click_Punch_1(GameButton gb)
    {
        // UI slots are numbered from 1; appendInfo is the mounted gem or null.
        this.SelectInlaySlot(1, gb.appendInfo as KIVIStruct);
        return eClickResult.None;
    }

    private eClickResult Click_Punch_2(GameButton gb)
    {
        this.SelectInlaySlot(2, gb.appendInfo as KIVIStruct);
        return eClickResult.None;
    }

    /// <summary>
    /// 选择镶嵌当前镶嵌或者打孔的位置
    /// </summary>
    /// <param name="index"></param>
    /// <param name="gem"></param>
    private void SelectInlaySlot(int index, KIVIStruct gem)
    {
        // Needs equipment to be selected; with nothing or a non-equipment item selected, the click
        // is ignored.
        var equip = this.mActionItem as Equip;
        if (equip == null) return;
        this.mActionSlotIndex = index - 1;//数据从0开始 界面位置从1开始
        if (gem != null)//该位置已经镶嵌宝石，提示卸下宝石
        {
            var gemData = Singleton<ItemMgr>.Instance.GetGemDataById(gem.value);
            var content = GameCenter.LocalizeManager.GetFormat("removeGemNeedGoldTips", gemData.removeGemGold.ToString());
            GameCenter.ShowPopup(content, RemoveEquipGem, GameCenter.LocalizeManager.Get("determineRemove"), gem);
        }
        else//该位置没有镶嵌宝石
        {
            // A slot is reachable only if it is at most one past the holes already punched.
            // Example: with 0 holes, slot 1 needs punching and slot 2 shows the punch error; with
            // 1 hole, slot 1 is open for a gem and slot 2 needs punching.
            if (index - equip.punchNumber <= 1)//该位置是否可用（包括打孔判断）
            {
                if (equip.punchNumber < index)//是否需要打孔
                {
                    // The punch item for the next hole is design value 3 plus holes so far, so the
                    // first hole uses value 3 and the second value 4.
                    var punchItemId = Singleton<GameDesignMgr>.Instance.GetDesignValue(3 + equip.punchNumber);
                    var punchItem = Singleton<ItemMgr>.Instance.GetItemDataById(punchItemId);
                    if (punchItem == null) return;
                    var content = GameCenter.LocalizeManager.GetFormat("punchNeedItemTips", GameString.SetQualityColor(punchItem.ItemName, punchItem.Quality));
                    GameCenter.ShowPopup(content, EquipPunch, GameCenter.LocalizeManager.Get("determinePunch"));
                }
                else//镶嵌宝石
                {
                    // Gem keys are zero-based slot indexes; the selection popup opens only when
                    // nothing is mounted there, and its choice comes back through SelectInlayGem.
                    if (!equip.gems.Exists(g => g.key == this.mActionSlotIndex))
                    {
                        var win = GameCenter.WindowManager.OpenWindow("UISelectGemPanel", GameUIProxy.eUILayer.Popup) as UISelectGemPanel;
                        win.ShowSelectPanel(SelectInlayGem);
                    }
                }
            }
            else
            {
                GameCenter.TipsPool.ShowLocalizeTips("punchErrorTips");
            }
        }
    }

    /// <summary>
    /// Confirmation callback for punching: re-checks the hole count against the equipment's
    /// slotCeiling and that the bag holds the punch item for the next hole before calling
    /// EquipPunch; a missing item shows an error tip.
    /// </summary>
    private void EquipPunch(object param)
    {
        if (this.mActionItem != null)
        {
            var equip = this.mActionItem as Equip;
            var equipData = Singleton<ItemMgr>.Instance.GetEquipDataById(equip.itemId);
            if (equipData != null && equip.punchNumber < equipData.slotCeiling)
            {
                var founId = Singleton<GameDesignMgr>.Instance.GetDesignValue(3 + equip.punchNumber);
                var foumNumber = GameClient.Instance.ItemMap.GetCountByItemId(ContainerType.Bag, founId);
                if (foumNumber > 0)
                {
                    equip.EquipPunch();
                }
                else
                {
                    GameCenter.TipsPool.ShowLocalizeTips("errorCode_1002");
                }
            }
        }
    }

    /// <summary>
    /// param is the KIVIStruct passed to the demount popup; its key is the zero-based slot to
    /// clear.
    /// </summary>
    private void RemoveEquipGem(object param)
    {
        if (this.mActionItem != null)
        {
            var gem = param as KIVIStruct;
            var equip = this.mActionItem as Equip;
            equip.GemDemount(gem.key);
        }
    }

    /// <summary>
    /// Mounts the chosen gem into the slot remembered by SelectInlaySlot.
    /// </summary>
    private void SelectInlayGem(ItemBase gem)
    {
        if (this.mActionItem != null)
        {
            var equip = this.mActionItem as Equip;
            equip.GemInlay(this.mActionSlotIndex, gem.itemId);
        }
    }

    /// <summary>
    /// When obj is an Opcode, its message id selects the effect and sound to play; either way the
    /// current mode is rebuilt afterwards.
    /// </summary>
    private void RefreshBackpack(object obj)
    {
        var opcode = obj as Opcode;
        if (opcode != null)
        {
            switch (opcode.MessageId)
            {
                case Opcode.CSEquipPunch://打孔
                    var equip = this.mActionItem as Equip;
                    if (equip != null)
                    {
                        // Runs after the reply, but mActionItem is still the equipment from before
                        // the punch, so punchNumber is the index of the new hole.
                        GameUIExtend.PlayUIEffect(this.ic_InlaySlots[equip.punchNumber].transform, "effect_ui_dakong");
                        Singleton<SoundMgr>.Instance.PlaySound(SoundMgr.eSoundType.Punch, false);
                    }
                    break;
                case Opcode.CSGemInlayToEquip://镶嵌
                    var equip2 = this.mActionItem as Equip;
                    if (equip2 != null)
                    {
                        // mActionSlotIndex is the slot chosen before the gem popup, so the effect
                        // lands on the slot just filled.
                        GameUIExtend.PlayUIEffect(this.ic_InlaySlots[this.mActionSlotIndex].transform, "effect_ui_baoshiqianghua");
                        Singleton<SoundMgr>.Instance.PlaySound(SoundMgr.eSoundType.InlayGem, false);
                    }
                    break;
                case Opcode.CSGemSynthetic://合成
                    // The synthesis effect plays on the right-hand result icon.
                    GameUIExtend.PlayUIEffect(this.compositeItem2.transform, "effect_ui_baoshihecheng");
                    Singleton<SoundMgr>.Instance.PlaySound(SoundMgr.eSoundType.ComposeGem, false);
                    break;
                case Opcode.CSGemDemount://卸除
                    Singleton<SoundMgr>.Instance.PlaySound(SoundMgr.eSoundType.RemoveGem, false);
                    break;
            }
        }
        // Runs for every notification, Opcode or not, so bag counts, lists and slot icons reflect
        // the new backpack.
        this.OpenFunction(this.isInlayFunction);//刷新UI
    }
    #endregion

    private eClickResult Start_CompositeGem_Click(GameButton gb)
    {
        // The selected cell's appendInfo is the item id string that LoadBag stored; empty padding
        // cells hold null and are skipped.
        var radio = this.compositeBagGrid.GetComponent<RadioButton>();
        if (radio != null && radio.Current != null && radio.Current.appendInfo != null)
        {
            var id = radio.Current.appendInfo as string;
            var gem = GameClient.Instance.ItemMap.GetItem<Item>(id);
            var gemNumber = GameClient.Instance.ItemMap.GetCountByItemId(ContainerType.Bag, gem.itemId);
            var defGem = Singleton<ItemMgr>.Instance.GetGemDataById(gem.itemId);
            // cc is how many syntheses the bag supports, by integer division: 7 gems with
            // compositeNumber 3 gives 2, so a slider up to 2 opens; 5 gems gives 1 and one
            // synthesis is sent directly.
            var cc = gemNumber / defGem.compositeNumber;
            if (cc > 1)
            {
                var win = GameCenter.WindowManager.OpenWindow("UINumberSlider", GameUIProxy.eUILayer.Popup) as UINumberSlider;
                win.SetSlider(GameCenter.LocalizeManager.Get("gem_selectCompositeNumber"), cc, num =>
                {
                    MessagesSend.GemSynthetic(gem.itemId, num);
                });
            }
            else
            {
                MessagesSend.GemSynthetic(gem.itemId, 1);
            }
        }
        return eClickResult.None;
    }

    //镶嵌选项发生变化（角色装备还是背包）
    private void InlayOption_Change(int index, GameButton gb)
    {
        // Tab 0 lists worn equipment through the role-equip component; any other tab fills the bag
        // grid with items whose type is at or below Wrister. Either way the chosen list's radio
        // then drives SelectItem_Change.
        RadioButton radio;
        if (index == 0)
        {
            this.com_RoleEquip.SetData(GameClient.Instance.Equip);
            radio = this.com_RoleEquip.radio;
            this.roleEquip.SetActive(true);
            this.roleBag.SetActive(false);
        }
        else
        {
            var items = GameClient.Instance.ItemMap.FilterItemIds(ContainerType.Bag, (item) =>
            {
                return item.ItemType <= eItemType.Wrister;
            });
            this.LoadBag(this.bagGrid, items);
            radio = this.bagGrid.GetComponent<RadioButton>();
            this.roleEquip.SetActive(false);
            this.roleBag.SetActive(true);
        }
        radio.OnChange = SelectItem_Change;
        // Keeps a non-zero selection by refreshing it, otherwise resets to the first entry.
        if (radio.SelectIndex > 0) radio.RefreshTrigger();
        else radio.Resets(0);
    }

    //镶嵌功能选择process的装备或合成功能选择item的宝石
    private void SelectItem_Change(int index, GameButton gb)
    {
        // On the worn tab the radio index is an equipment position; in every other case the cell's
        // appendInfo holds an item id.
        if (this.isInlayFunction && this.inlayOption.SelectIndex == 0)
        {
            this.mActionItem = GameClient.Instance.Equip.GetEquip(index);
        }
        else
        {
            var id = gb.appendInfo as string;
            this.mActionItem = GameClient.Instance.ItemMap.GetItemById(id);
        }
        // The info panel and then the slot or composite preview follow the newly chosen item.
        this.com_ItemInfo.SetData(this.mActionItem);
        if (this.isInlayFunction)
        {
            this.ShowInlayGem(this.mActionItem);
        }
        else
        {
            this.ShowCompositeGem(this.mActionItem);
        }
    }

    private void ShowInlayGem(ItemBase item)
    {
        var equip = item as Equip;
        if (equip != null)
        {
            var defEquip = Singleton<ItemMgr>.Instance.GetEquipDataById(equip.itemId);
            // Walks the equipment's slots: punched slots show their mounted gem, stored in
            // appendInfo so a click offers removal, or an empty no-inlay icon; unpunched ones show
            // a numbered placeholder and the no-punch label with null appendInfo.
            for (int i = 0; i < defEquip.slotCeiling; i++)
            {
                if (i < equip.punchNumber)
                {
                    var gem = equip.gems.Find(g => g.key == i);
                    if (gem != null)
                    {
                        var defGem = Singleton<ItemMgr>.Instance.GetGemDataById(gem.value);
                        this.ic_InlaySlots[i].SetIcon(eIconType.item, defGem.IconName);
                        this.ic_InlaySlots[i].SetName(defGem.ItemName);
                        this.ic_InlaySlots[i].appendInfo = gem;
                    }
                    else
                    {
                        this.ic_InlaySlots[i].SetEmptyIcon();
                        this.ic_InlaySlots[i].SetName(GameCenter.LocalizeManager.Get("noInlay"));
                        this.ic_InlaySlots[i].appendInfo = null;
                    }
                }
                else
                {
                    // The placeholder icon name uses the one-based slot number, so slot 2 becomes
                    // gem_02.
                    this.ic_InlaySlots[i].SetIcon(eIconType.item, string.Format("gem_0{0}", (i + 1).ToString()));
                    this.ic_InlaySlots[i].SetName(GameCenter.LocalizeManager.Get("noPunch"));
                    this.ic_InlaySlots[i].appendInfo = null;
                }
            }
            this.ic_InlaySlots[0].gameObject.SetActive(true);
            this.ic_InlaySlots[1].gameObject.SetActive(true);
        }
        else
        {
            // Without equipment both slots are hidden.
            this.ic_InlaySlots[0].gameObject.SetActive(false);
            this.ic_InlaySlots[1].gameObject.SetActive(false);
        }
    }

    private void ShowCompositeGem(ItemBase item)
    {
        var gem = item as Item;
        if (gem != null)
        {
            // A null next-level definition means the gem is already at the top level.
            var nextGemDef = Singleton<ItemMgr>.Instance.GetNextLevelGem(gem.itemId);
            if (nextGemDef != null)//有合成下一级宝石
            {
                var curGemDef = Singleton<ItemMgr>.Instance.GetGemDataById(gem.itemId);
                GameUIExtend.SetItem(this.compositeItem1, item);
                this.lab_itemName1.text = curGemDef.ItemName;
                this.lab_itemName1.gameObject.SetActive(true);
                this.compositeItem2.SetIcon(eIconType.item, nextGemDef.IconName);
                this.lab_itemName2.text = nextGemDef.ItemName;
                this.lab_itemName2.gameObject.SetActive(true);
                this.lab_compositeExpend.text = curGemDef.compositeGold.ToString();
                var gemNumber = GameClient.Instance.ItemMap.GetCountByItemId(ContainerType.Bag, gem.itemId);
                // The synthesize button appears only when the bag holds at least compositeNumber
                // of this gem; the expend label shows compositeGold.
                this.btn_compositeGem.SetActive(gemNumber >= curGemDef.compositeNumber);
            }
            else//已达到最高级宝石
            {
                // Only the result icon and its name are cleared in this case.
                this.compositeItem2.SetEmptyIcon();
                this.lab_itemName2.gameObject.SetActive(false);
            }
        }
        else
        {
            // Nothing usable selected: both icons are emptied, the cost shows 0 and the button is
            // hidden.
            this.compositeItem1.SetEmptyIcon();
            this.compositeItem2.SetEmptyIcon();
            this.lab_compositeExpend.text = "0";
            this.lab_itemName1.gameObject.SetActive(false);
            this.lab_itemName2.gameObject.SetActive(false);
            this.btn_compositeGem.SetActive(false);
        }
    }

    private void LoadBag(UIGrid grid, List<string> items)
    {
        // The grid is padded to at least 15 cells: 4 items give 15 cells, 11 of them disabled
        // empties with null appendInfo; 20 items give 20 cells.
        var ITEM_LIMIT = items.Count < 15 ? 15 : items.Count;
        QUtil.AddChilds<GameIcon>(grid, this.iconPrefab, ITEM_LIMIT, (icon, i) =>
        {
            if (i < items.Count)
            {
                icon.appendInfo = items[i];
                var item = GameClient.Instance.ItemMap.GetItemById(items[i]);
                icon.enabled = true;
                icon.SetIcon(eIconType.equip, item.iconName, item.itemNum, item.quality);
            }
            else
            {
                icon.appendInfo = null;
                icon.enabled = false;
                icon.SetEmptyIcon();
            }
        });
    }
}
