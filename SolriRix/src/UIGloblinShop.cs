/*
 * Runs a two-panel shop window: a left panel whose slot count comes from the shop table, and a
 * right panel of nine slots, some of which unlock by VIP level. OnInit builds both grids once
 * through RefreshLeft and RefreshRight. OnOpenWindow then reads the player's market info to enable
 * filled slots, choose a selection, start two countdowns and price the two paid-refresh buttons.
 * The selection is shared state: i_IsSelectLeft and i_NowSelectIndex are set by the slot click
 * handlers and read by Click_Buy to pick the market and the currency to check. BuyIn and
 * BuyInRightNow set a refresh flag before sending their request, and the next OnOpenWindow reads
 * and clears it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using S1;
using QUtils;

public class UIGloblinShop : UIWindow
{
    public UILabel titleLabel;
    public GameObject btn_BuyIn;
    public GameObject btn_BuyInRightNow;
    public GameObject btn_Buy;
    public UIGrid showViewLeftGrid;
    public UIGrid showViewRightGrid;
    public GameObject btn_Close;
    public UILabel leftTimeLabel;
    public UILabel rightTimeLabel;
    public UILabel buyInCostLabel;
    public UILabel buyInRightNowCostLabel;
    public UILabel buyCostLabel;
    public UIScrollView leftExplainScrollView;
    public UIScrollView rightExplainScrollView;
    public UISprite buyWantTypeIcon;

    /// <summary>
    /// Template cloned for every slot in both grids, so both panels share one slot layout and one
    /// ShopGoodsItem script.
    /// </summary>
    public GameObject itemPrefab;
    /// <summary>
    /// Seconds left on the left countdown; CountDownLeftTime lowers it by one on each tick until it
    /// reaches zero.
    /// </summary>
    private long l_LeftRefreshTime = 0;
    private long l_RightRefreshTime = 0;
    /// <summary>
    /// Holds only the most recently scheduled tick of its chain; OnOpenWindow and Click_Close stop
    /// it so that at most one chain per side updates its label.
    /// </summary>
    private Timer leftTimer;
    private Timer rightTimer;

    /// <summary>
    /// Slot scripts in creation order, so a slot's list index equals the index given to SetData,
    /// the value checked against marketInfo.shopItems and the index sent with a purchase.
    /// </summary>
    List<ShopGoodsItem> leftToggleList = new List<ShopGoodsItem>();
    List<ShopGoodsItem> rightToggleList = new List<ShopGoodsItem>();

    /// <summary>
    /// Resolves each widget by its path under this window's transform, so these paths must match
    /// the prefab hierarchy.
    /// </summary>
    public override void BindComponent()
    {
        QUtil.FindTo<UILabel>(transform, "Title/Label", ref titleLabel);
        QUtil.FindTo(transform, "Btn_BuyIn", ref btn_BuyIn);
        QUtil.FindTo(transform, "Btn_BuyInRightNow", ref btn_BuyInRightNow);
        QUtil.FindTo(transform, "Btn_Buy", ref btn_Buy);
        QUtil.FindTo<UIGrid>(transform, "ShopView/Left/GoodsGrid", ref showViewLeftGrid);
        QUtil.FindTo<UIGrid>(transform, "ShopView/Right/GoodsGrid", ref showViewRightGrid);
        QUtil.FindTo<UIScrollView>(transform, "ShopView/Left/ExplainScrollView", ref leftExplainScrollView);
        QUtil.FindTo<UIScrollView>(transform, "ShopView/Right/ExplainScrollView", ref rightExplainScrollView);
        QUtil.FindTo(transform, "Btn_Close", ref btn_Close);
        QUtil.FindTo<UILabel>(transform, "ShopView/Left/Time/TimeLabel", ref leftTimeLabel);
        QUtil.FindTo<UILabel>(transform, "ShopView/Right/Time/TimeLabel", ref rightTimeLabel);
        QUtil.FindTo<UILabel>(transform, "Btn_BuyIn/UITable/Label", ref buyInCostLabel);
        QUtil.FindTo<UILabel>(transform, "Btn_BuyInRightNow/UITable/Label", ref buyInRightNowCostLabel);
        QUtil.FindTo<UILabel>(transform, "CountForBuy/Label", ref buyCostLabel);
        QUtil.FindTo<UISprite>(transform, "CountForBuy/Icon", ref buyWantTypeIcon);
        QUtil.FindTo(transform, "Prefabs/GoodsItem", ref itemPrefab);
    }

    /// <summary>
    /// Wires the four buttons before building the grids; each Refresh call creates slots only while
    /// its grid has no children, so a later call does not duplicate them.
    /// </summary>
    protected override void OnInit()
    {
        GameButton.Get(btn_BuyIn).onClick = Click_BuyIn;
        GameButton.Get(btn_BuyInRightNow).onClick = Click_BuyInRightNow;
        GameButton.Get(btn_Buy).onClick = Click_Buy;
        GameButton.Get(btn_Close).onClick = Click_Close;

        RefreshLeft();
        RefreshRight();
    }
    
    /// <summary>
    /// Set true by BuyIn just before a left refresh request; during the next OnOpenWindow it
    /// replays the flip tween on open left slots and moves the selection to the first open left
    /// slot, then it is cleared at the end of OnOpenWindow. b_IsRefreshRight does the same for the
    /// right panel.
    /// </summary>
    bool b_IsRefreshLeft = false;
    bool b_IsRefreshRight = false;

    /// <summary>
    /// Reads entry key 1 of the shop table, so that key must exist. Every left slot is created open
    /// with InitItem(true); which slots can actually be clicked is decided later in OnOpenWindow by
    /// their colliders.
    /// </summary>
    public void RefreshLeft()
    { 
        Dictionary<int, ShopData> dic_LeftShop = Singleton<GlobinShop>.Instance.dic_Shop;
        if (showViewLeftGrid.transform.childCount == 0)
        {
            //加载所有商品
            for (int i = 0; i < dic_LeftShop[1].shopBoxCount; i++) 
            {
                GameObject newItem = NGUITools.AddChild(showViewLeftGrid.gameObject, itemPrefab);
                GameButton.Get(newItem).onClick = Click_LeftSelectItem;
                ShopGoodsItem newItemScript = newItem.GetComponent<ShopGoodsItem>();
                newItemScript.SetData(i);
                newItemScript.InitItem(true);
                leftToggleList.Add(newItemScript);
            }
            showViewLeftGrid.Reposition();
        }
        // Registers OpenWindow for the S2C_Shop_Refresh notification on every call, including
        // calls where the slots already exist.
        this.ListeningNotify(eNotifyMessage.S2C_Shop_Refresh, OpenWindow, false);
    }
    
    /// <summary>
    /// Works out how many of the nine right slots are unlocked: normalBoxCount from table entry 1,
    /// plus a bonus for the highest VIP tier the player has reached. Example: normalBoxCount 6,
    /// thresholds 2, 4 and 6, player VIP 4, gives openCount 8, so slots 0 to 7 open and slot 8
    /// stays locked with the label "VIP6".
    /// </summary>
    public void RefreshRight()
    {
        Dictionary<int, BlackMarketData> dic_RightShop = Singleton<GlobinShop>.Instance.dic_BlackMarket;
        int openCount = dic_RightShop[1].normalBoxCount;
        int playerVip = GameClient.Instance.m_UserData.n_vip;
        // The thresholds are tested from the highest down, so exactly one bonus applies and the
        // tiers are not added together.
        if (playerVip >= dic_RightShop[1].vipLevelOpen3)
        {
            openCount += 3;
        }
        else if(playerVip >= dic_RightShop[1].vipLevelOpen2)
        {
            openCount += 2;
        }
        else if (playerVip >= dic_RightShop[1].vipLevelOpen1)
        {
            openCount += 1;
        } 
        
        if (showViewRightGrid.transform.childCount == 0)
        {
            // The right grid always gets nine slots. Slots at or beyond openCount are built locked
            // and carry the VIP level that unlocks them.
            for (int i = 0; i < 9; i++ )
            {
                GameObject newItem = NGUITools.AddChild(showViewRightGrid.gameObject, itemPrefab);
                // Names are 1-based, so the slot at index 0 is named "GoodsGride_1".
                newItem.name = "GoodsGride_" + (i+1).ToString();
                GameButton.Get(newItem).onClick = Click_RightSelectItem;
                ShopGoodsItem newItemScript = newItem.GetComponent<ShopGoodsItem>();
                newItemScript.SetData(i);

                if (i < openCount)
                {
                    newItemScript.InitItem(true);
                }
                else
                {
                    int openVip = 0;
                    // Only indices 6, 7 and 8 map to a VIP threshold. A locked slot below index 6
                    // keeps openVip at 0 and shows "VIP0".
                    switch (i)
                    {
                        case 6:
                            openVip = dic_RightShop[1].vipLevelOpen1;
                            break;
                        case 7 :
                            openVip = dic_RightShop[1].vipLevelOpen2;
                            break;
                        case 8 :
                            openVip = dic_RightShop[1].vipLevelOpen3;
                            break;
                    }
                    newItemScript.IsCloseVipLabel.text = "VIP" + openVip;
                    newItemScript.InitItem(false);
                }
                rightToggleList.Add(newItemScript);
            }
            showViewRightGrid.Reposition();
        }

       
    }

    /// <summary>
    /// Hides the cost icon first; each branch below that ends with a selection shows it again. Both
    /// timers are stopped before LeftRefreshTimm and RightRefreshTimm start new chains.
    /// </summary>
    public override void OnOpenWindow(object data)
    {
        buyWantTypeIcon.gameObject.SetActive(false);

        if (leftTimer != null)
            leftTimer.Stop();
        if (rightTimer != null)
            rightTimer.Stop();

        // shopItems holds the indices of open left slots, and each blackMarket entry pairs a right
        // slot index (key) with an item id (value).
        SCPlayerMarket marketInfo = GameClient.Instance.marketInfo;
        Dictionary<int, ShopData> dic_LeftShop = Singleton<GlobinShop>.Instance.dic_Shop;
        Dictionary<int, BlackMarketData> dic_RightShop = Singleton<GlobinShop>.Instance.dic_BlackMarket;
        //左侧处理
        bool b_IsFistLeftSelect = false;
        int i_LeftSelectIndex = -1;
        int i_RightSelectIndex = -1;
        // For each left slot, the selection and type markers are cleared. A slot whose index is in
        // shopItems gets its collider and icon enabled, and the first such index is remembered.
        // Any other slot loses its collider, so Click_LeftSelectItem cannot fire for it.
        for (int i = 0; i < leftToggleList.Count; i++)
        {
            leftToggleList[i].isSelectIcon.gameObject.SetActive(false);
            leftToggleList[i].goodsType.gameObject.SetActive(false);
            //表示按钮开启
            if (marketInfo.shopItems.Contains(i))
            {
                //是否是第一个
                if (!b_IsFistLeftSelect)
                {
                    i_LeftSelectIndex = i;
                    b_IsFistLeftSelect = true;
                }

                // The rotation tween restarts from its beginning only on the open that follows a
                // paid left refresh.
                if (b_IsRefreshLeft)
                {
                    TweenRotation t_Rotation =
                        leftToggleList[i].gameObject.GetComponent<TweenRotation>();
                    t_Rotation.ResetToBeginning();
                    t_Rotation.PlayForward();
                }
                leftToggleList[i].gameObject.GetComponent<BoxCollider>().enabled = true;
                leftToggleList[i].goodsIcon.gameObject.SetActive(true);
                leftToggleList[i].InitItem(dic_LeftShop[1].iconName);

            }
            else
            {
                leftToggleList[i].isSelectIcon.gameObject.SetActive(false);
                leftToggleList[i].gameObject.GetComponent<BoxCollider>().enabled = false;
                leftToggleList[i].goodsIcon.gameObject.SetActive(false);
            }
        }

        bool b_IsFistRightSelect = false;
        //右侧处理
        for (int i = 0; i < rightToggleList.Count; i++)
        {
            rightToggleList[i].isSelectIcon.gameObject.SetActive(false);
            rightToggleList[i].goodsType.gameObject.SetActive(false);
            int index = -1;
            // A linear search for the first entry whose key equals this slot index. Its value is
            // the item id used for the icon from dic_IconArray and, through SetItemId and
            // GetItemId, for the diamond price lookup.
            for (int j = 0; j < marketInfo.blackMarket.Count; j++)  //校验服务器传过来的数值是否包含这个位置
            {
                if (marketInfo.blackMarket[j].key == i)     
                {
                    index = j;
                    break;
                }
            }
            if (index != -1)
            {
                if (!b_IsFistRightSelect)
                {
                    i_RightSelectIndex = i;
                    b_IsFistRightSelect = true;
                }
                
                //表示按钮开启
                if (b_IsRefreshRight)
                {
                    TweenRotation t_Rotation =
                        rightToggleList[i].gameObject.GetComponent<TweenRotation>();
                    t_Rotation.ResetToBeginning();
                    t_Rotation.PlayForward();
                }
                rightToggleList[i].InitItem(
                    dic_RightShop[1].dic_IconArray[marketInfo.blackMarket[index].value]);
                rightToggleList[i].gameObject.GetComponent<BoxCollider>().enabled = true;
                rightToggleList[i].goodsIcon.gameObject.SetActive(true);
                rightToggleList[i].SetItemId(marketInfo.blackMarket[index].value);
             
            }
            else
            {
                rightToggleList[i].gameObject.GetComponent<BoxCollider>().enabled = false;
                rightToggleList[i].goodsIcon.gameObject.SetActive(false);
            }
        }

        //判断左右两方是否都没开启
        if (i_RightSelectIndex != -1 || i_LeftSelectIndex != -1)
        {
            // i_IsSelectLeft is -1 on the first open and after an open with nothing available. In
            // that case the first open left slot is chosen and the side becomes 0, so the left
            // block below also runs in this call. Example: shopItems {2, 5} selects left slot 2
            // with cost makeEquipCost.
            if (i_IsSelectLeft == -1) //表示都关闭了
            {
                UnityEngine.Debug.Log(i_LeftSelectIndex);
                if (i_LeftSelectIndex != -1)
                {
                    leftToggleList[i_LeftSelectIndex].isSelectIcon.gameObject.SetActive(true);
                }
                i_NowSelectIndex = i_LeftSelectIndex;
                i_IsSelectLeft = 0;
                buyWantTypeIcon.gameObject.SetActive(true);
                buyWantTypeIcon.spriteName = "ui_common_15";
                buyCostLabel.text = dic_LeftShop[1].makeEquipCost.ToString();
            }

            // Decides how the left selection survives an open. After a left refresh it jumps to
            // the first open left slot. After only a right refresh it re-highlights the current
            // i_NowSelectIndex. Otherwise it takes the first open left slot.
            if (i_IsSelectLeft == 0)//左侧是否关闭
            {
                if (i_LeftSelectIndex != -1)
                {
                    if (b_IsRefreshLeft)
                    {
                        if (i_LeftSelectIndex != -1)
                        {
                            leftToggleList[i_LeftSelectIndex].isSelectIcon.gameObject.SetActive(true);
                        }
                        i_NowSelectIndex = i_LeftSelectIndex;
                        i_IsSelectLeft = 0;
                    }
                    else if (b_IsRefreshRight)
                    {
                        leftToggleList[i_NowSelectIndex].isSelectIcon.gameObject.SetActive(true);
                    }
                    else
                    {
                        if (i_LeftSelectIndex != -1)
                        {
                            leftToggleList[i_LeftSelectIndex].isSelectIcon.gameObject.SetActive(true);
                        }
                        i_NowSelectIndex = i_LeftSelectIndex;
                        i_IsSelectLeft = 0;
                    }
                    buyWantTypeIcon.gameObject.SetActive(true);
                    buyWantTypeIcon.spriteName = "ui_common_15";
                    buyCostLabel.text = dic_LeftShop[1].makeEquipCost.ToString();
                }
                else
                {
                    // With no open left slot, a refresh moves the highlight to slot 0 of the
                    // refreshed side. If the right panel was refreshed, the side becomes 1, so the
                    // right block below runs next in this same call. The cost label is emptied,
                    // which makes Click_Buy show the select tip.
                    if (b_IsRefreshLeft)
                    {
                        leftToggleList[0].isSelectIcon.gameObject.SetActive(true);
                        i_NowSelectIndex = 0;
                        i_IsSelectLeft = 0;
                    }
                    if (b_IsRefreshRight)
                    {
                        rightToggleList[0].isSelectIcon.gameObject.SetActive(true);
                        i_NowSelectIndex = 0;
                        i_IsSelectLeft = 1;
                    }
                    buyWantTypeIcon.gameObject.SetActive(false);
                    buyCostLabel.text = string.Empty;
                }
            }

            // Mirrors the left block for the right panel. The price comes from dic_diamonds, keyed
            // by the item id stored on the chosen slot, and the icon uses the right-side sprite
            // name.
            if (i_IsSelectLeft == 1) //右侧是否关闭
            {
                if (i_RightSelectIndex != -1)
                {
                    if (b_IsRefreshRight)
                    {
                        if (i_RightSelectIndex != -1)
                        {
                            rightToggleList[i_RightSelectIndex].isSelectIcon.gameObject.SetActive(true);
                        }
                        i_NowSelectIndex = i_RightSelectIndex;
                        i_IsSelectLeft = 1;

                        buyWantTypeIcon.gameObject.SetActive(true);
                        buyWantTypeIcon.spriteName = "ui_common_32";
                        if (i_RightSelectIndex != -1)
                        {
                            buyCostLabel.text =
                            dic_RightShop[1].dic_diamonds[rightToggleList[i_RightSelectIndex].GetItemId()].ToString();
                        }
                      
                    }
                    else if (b_IsRefreshLeft)
                    {
                        rightToggleList[i_NowSelectIndex].isSelectIcon.gameObject.SetActive(true);
                        buyWantTypeIcon.gameObject.SetActive(true);
                        buyWantTypeIcon.spriteName = "ui_common_32";
                        buyCostLabel.text =
                            dic_RightShop[1].dic_diamonds[rightToggleList[i_NowSelectIndex].GetItemId()].ToString();
                    }
                    else
                    {
                        if (i_RightSelectIndex != -1)
                        {
                            rightToggleList[i_RightSelectIndex].isSelectIcon.gameObject.SetActive(true);
                        }
                        i_NowSelectIndex = i_RightSelectIndex;
                        i_IsSelectLeft = 1;

                        buyWantTypeIcon.gameObject.SetActive(true);
                        buyWantTypeIcon.spriteName = "ui_common_32";
                        if (i_RightSelectIndex != -1)
                        {
                            buyCostLabel.text =
                            dic_RightShop[1].dic_diamonds[rightToggleList[i_RightSelectIndex].GetItemId()].ToString();
                        }
                    }
                }
                else
                {
                    if (b_IsRefreshLeft)
                    {
                        leftToggleList[0].isSelectIcon.gameObject.SetActive(true);
                        i_NowSelectIndex = 0;
                        i_IsSelectLeft = 0;
                    }
                    if (b_IsRefreshRight)
                    {
                        rightToggleList[0].isSelectIcon.gameObject.SetActive(true);
                        i_NowSelectIndex = 0;
                        i_IsSelectLeft = 1;
                    }
                    buyWantTypeIcon.gameObject.SetActive(false);
                    buyCostLabel.text = string.Empty;
                }
            } 
        }
        else
        {
            // When neither panel has an open slot, the selection is cleared to -1 and the cost is
            // emptied, so Click_Buy only shows the select tip.
            i_NowSelectIndex = -1;
            i_IsSelectLeft = -1;
            buyWantTypeIcon.gameObject.SetActive(false);
            buyCostLabel.text = string.Empty;
        }
       
        // The flags are cleared here, so only the first open after a refresh replays tweens and
        // resets the selection.
        b_IsRefreshLeft = false;
        b_IsRefreshRight = false;

        leftExplainScrollView.ResetPosition();
        rightExplainScrollView.ResetPosition();
        // Countdown = two hours minus the time since the last manual reset, plus 3 seconds of
        // slack. For example, 1h30m00s elapsed becomes 5403 s, leaving 7200 - 5403 = 1797 s. The
        // whole difference is used, and the result never goes below zero.
        DateTime originTime = QUtils.TimeConvert.ConvertTimestamp(marketInfo.manuallyResetShopTime);
        TimeSpan timeDiff = System.DateTime.Now.Subtract(originTime);
        timeDiff = timeDiff.Add(new TimeSpan(0, 0, 3));
        long totalS = (long)timeDiff.TotalSeconds;
        LeftRefreshTimm(Math.Max(0L, 2 * 3600 - totalS));

        originTime = QUtils.TimeConvert.ConvertTimestamp(marketInfo.manuallyResetBlackMarketTime);
        timeDiff = System.DateTime.Now.Subtract(originTime);
        timeDiff = timeDiff.Add(new TimeSpan(0, 0, 3));
        totalS = (long)timeDiff.TotalSeconds;
        RightRefreshTimm(Math.Max(0L, 2 * 3600 - totalS));

        // The left refresh price comes from two comma lists aligned by index. The scan runs from
        // the end for the last step whose threshold is at or below the refreshes done plus one.
        // Example: times "1,3,6" and costs "10,20,50" with 3 refreshes done gives 4 ≥ 3 at index
        // 1, so the price is 20. If no step matches, index 0 is used.
        string[] costArray = dic_LeftShop[1].costByStepCount.Split(',');
        string[] timesArray = dic_LeftShop[1].timesByStepCount.Split(',');
        int leftIndex = 0;
        for (int i = timesArray.Length - 1; i >= 0; i--)
        {
            int i_CostCount = int.Parse(timesArray[i]);
            if ((marketInfo.manuallyResetShopTimes + 1) >= i_CostCount)
            {
                leftIndex = i;
                break;
            }
        }
        buyInCostLabel.text = int.Parse(costArray[leftIndex]).ToString();

        //中间栏
        int[] rightCostArray = dic_RightShop[1].costByStepCount;
        int[] rightTimesArray = dic_RightShop[1].timesByStepCount;
        int rightIndex = 0;
        // The same step lookup on int arrays. The loop is bounded by the cost array's length, so
        // the times array needs at least as many entries.
        for (int i = rightCostArray.Length - 1; i >= 0; i--)
        {
            int i_CostCount = rightTimesArray[i];
            if ((marketInfo.manuallyResetBlackMarketTimes + 1) >= i_CostCount)
            {
                rightIndex = i;
                break;
            }
        }
        buyInRightNowCostLabel.text = rightCostArray[rightIndex].ToString();       

    }

    public void NormalSelect()
    {
        
    }

    /// <summary>
    /// Stores the seconds and shows them, then calls CountDownLeftTime directly. That call lowers
    /// the value at once, so 1797 is shown and immediately replaced by 1796.
    /// </summary>
    public void LeftRefreshTimm(long i_Time)
    {
        l_LeftRefreshTime = i_Time;
        // The count is cast to int for TransTime; OnOpenWindow passes at most 7200.
        leftTimeLabel.text = MethodTools.TransTime((int)l_LeftRefreshTime);
        CountDownLeftTime(null);
    }

    /// <summary>
    /// Each tick decrements and schedules the next tick in 1 s, but only while the value is above
    /// zero. The stored leftTimer is the latest scheduled tick, so stopping it stops the
    /// chain.
    /// </summary>
    public void CountDownLeftTime(object obj)
    {
        if (l_LeftRefreshTime > 0)
        {
            l_LeftRefreshTime--;
            leftTimer =
                TimerManager.Instance.SetTimer(1, CountDownLeftTime, obj);
        }
        leftTimeLabel.text = MethodTools.TransTime((int)l_LeftRefreshTime);
    }

    public void RightRefreshTimm(long i_Time)
    {
        l_RightRefreshTime = i_Time;
        rightTimeLabel.text = MethodTools.TransTime((int)l_RightRefreshTime);
        CountDownRightTime(null);
    }

    /// <summary>
    /// Same one-second chain as the left countdown, kept in rightTimer and l_RightRefreshTime.
    /// </summary>
    public void CountDownRightTime(object obj)
    {
        if (l_RightRefreshTime > 0)
        {
            l_RightRefreshTime--;
            rightTimer =
                TimerManager.Instance.SetTimer(1, CountDownRightTime, obj);
        }
        rightTimeLabel.text = MethodTools.TransTime((int)l_RightRefreshTime);
    }

    /// <summary>
    /// i_NowSelectIndex is a slot index within the selected side and is sent with ShopBuyItem.
    /// i_IsSelectLeft is -1 for no selection, 0 for left and 1 for right.
    /// </summary>
    int i_NowSelectIndex = -1;
    int i_IsSelectLeft = -1;

    /// <summary>
    /// Clears every right highlight, then highlights only the left slot whose SetData index matches
    /// the clicked one. It sets the left cost icon and makeEquipCost, and records the left side and
    /// that index for Click_Buy.
    /// </summary>
    public eClickResult Click_LeftSelectItem(GameButton go)
    {
        buyWantTypeIcon.gameObject.SetActive(true);
        buyWantTypeIcon.spriteName = "ui_common_15";
        Dictionary<int, ShopData> dic_LeftShop = Singleton<GlobinShop>.Instance.dic_Shop;
        i_IsSelectLeft = 0;
        ShopGoodsItem script = go.GetComponent<ShopGoodsItem>();
        for (int i = 0; i < rightToggleList.Count; i++)
        {
            rightToggleList[i].isSelectIcon.gameObject.SetActive(false);
        }
        for (int i = 0; i < leftToggleList.Count; i++)
        {
            if (script.GetIndex() == i)
            {
                leftToggleList[i].isSelectIcon.gameObject.SetActive(true);
            }
            else
            {
                leftToggleList[i].isSelectIcon.gameObject.SetActive(false);
            }
        }
        buyCostLabel.text = dic_LeftShop[1].makeEquipCost.ToString();
        i_NowSelectIndex = script.GetIndex();
        return eClickResult.None;
    }

    /// <summary>
    /// Same as the left handler but for the right panel. The price is looked up in dic_diamonds by
    /// the item id that OnOpenWindow stored on the clicked slot.
    /// </summary>
    public eClickResult Click_RightSelectItem(GameButton go)
    {
        buyWantTypeIcon.gameObject.SetActive(true);
        buyWantTypeIcon.spriteName = "ui_common_32";
        i_IsSelectLeft = 1;
        ShopGoodsItem script = go.GetComponent<ShopGoodsItem>();

        Dictionary<int, BlackMarketData> dic_RightShop = Singleton<GlobinShop>.Instance.dic_BlackMarket;

        for (int i = 0; i < leftToggleList.Count; i++)
        {
            leftToggleList[i].isSelectIcon.gameObject.SetActive(false);
        }
        for (int i = 0; i < rightToggleList.Count; i++)
        {
            if (script.GetIndex() == i)
            {
                rightToggleList[i].isSelectIcon.gameObject.SetActive(true);
            }
            else
            {
                rightToggleList[i].isSelectIcon.gameObject.SetActive(false);
            }
        }
        i_NowSelectIndex = script.GetIndex();
        buyCostLabel.text = dic_RightShop[1].dic_diamonds[script.GetItemId()].ToString();
        return eClickResult.None;
    }

    /// <summary>
    /// Parses the displayed refresh price back into an int and compares it with NormalMoney. If the
    /// player has enough, a confirmation popup with the yellow-coloured amount runs BuyIn on
    /// confirm; otherwise a shortage tip is shown.
    /// </summary>
    public eClickResult Click_BuyIn(GameButton go)
	{
        string clipMonery = buyInCostLabel.text + BaseUI.GetLocalizeText("shopGoldClip");
        if (int.Parse(buyInCostLabel.text) <= GameClient.Instance.m_UserData.NormalMoney)
        {
            GameCenter.ShowPopup(string.Format(BaseUI.GetLocalizeText("shopGlodTips"),
                    GameString.SetStringColor(clipMonery, GameString.eColor.Yellow)), BuyIn);
        }
        else
        {
            GameCenter.TipsPool.ShowTips(BaseUI.GetLocalizeText("shopCostGlodTips"));
        }
		return eClickResult.None;
	}

    /// <summary>
    /// The flag is set before the request is sent, so it is already true on the open that follows
    /// the refresh reply.
    /// </summary>
    public void BuyIn(object param)
    {
        b_IsRefreshLeft = true;
        MessagesSend.ShopItemRefresh(MarketType.Shop);
    }

    public void BuyInRightNow(object param)
    {
        b_IsRefreshRight = true;
        MessagesSend.ShopItemRefresh(MarketType.BlackMarket);
    }

    /// <summary>
    /// Diamond version of Click_BuyIn: it checks n_HighMoney, colours the amount blue and confirms
    /// through BuyInRightNow.
    /// </summary>
    public eClickResult Click_BuyInRightNow(GameButton go)
    {
        string clipDiamonds = buyInRightNowCostLabel.text + BaseUI.GetLocalizeText("shopDiamondsClip");
        if (int.Parse(buyInRightNowCostLabel.text) <= GameClient.Instance.m_UserData.n_HighMoney)
        {
            GameCenter.ShowPopup(string.Format(BaseUI.GetLocalizeText("shopCostDiamondsTips"),
                    GameString.SetStringColor(clipDiamonds, GameString.eColor.Blue)), BuyInRightNow);
        }
        else
        {
            GameCenter.TipsPool.ShowTips(BaseUI.GetLocalizeText("shopDiamondsTips"));
        }
        return eClickResult.None;
    }

	/// <summary>
	/// Requires a chosen side and a non-empty cost label, which is empty whenever no slot is
	/// selected. It then checks the currency for that side against the displayed price before
	/// sending ShopBuyItem with the market type and slot index.
	/// </summary>
	public eClickResult Click_Buy(GameButton go)
	{
        if (i_IsSelectLeft != -1 && buyCostLabel.text != string.Empty)
        {
            if (i_IsSelectLeft == 0) //判断购买哪边商品 (造装备购买)
            {
                if (int.Parse(buyCostLabel.text) <= GameClient.Instance.m_UserData.NormalMoney)
                {
                    MessagesSend.ShopBuyItem(MarketType.Shop, i_NowSelectIndex);
                }
                else
                {
                    GameCenter.TipsPool.ShowTips(BaseUI.GetLocalizeText("shopCostGlodTips"));
                }
                    
            }
            else //(购买高级装备)
            {
                if (int.Parse(buyCostLabel.text) <= GameClient.Instance.m_UserData.n_HighMoney)
                {
                    MessagesSend.ShopBuyItem(MarketType.BlackMarket, i_NowSelectIndex);
                }
                else
                {
                    GameCenter.TipsPool.ShowTips(BaseUI.GetLocalizeText("shopDiamondsTips"));
                }
            }
        }
        else
        {
            GameCenter.TipsPool.ShowTips(BaseUI.GetLocalizeText("shopSelectTips"));
        }
		return eClickResult.None;
	}

	/// <summary>
	/// Stops both countdown chains before closing, so no pending tick keeps writing to this
	/// window's labels.
	/// </summary>
	public eClickResult Click_Close(GameButton go)
	{
        if (leftTimer != null)
            leftTimer.Stop();
        if (rightTimer != null)
            rightTimer.Stop();
        Close();
		return eClickResult.None;
	}
}
