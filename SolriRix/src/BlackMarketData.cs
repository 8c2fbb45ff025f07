/*
 * Turns one black market table row into typed fields by splitting its text columns. One comma list
 * gives three VIP levels. Two more comma lists give the per-step refresh counts and costs. Three
 * comma lists of id:value pairs are mapped into dictionaries. Each numeric piece goes through
 * MethodTools.ParseReadEmpty before int.Parse, so a piece that does not parse throws and stops the
 * whole row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BlackMarketData {
    public int id;
    //可见性处理：（RelevancyToVip，VipLevelOpen 逗号分割，没有这里就为空，S1client里）
    //如果数据0公共可刷新表显示3、4、5号黑市。数据1为玩家的VIP的等级、3对应3号黑市。
    //4对应4号黑市和2个魔钻BOX。5对应5号黑市和3个魔钻BOX，默认1号黑市为无金币限购不在此表。
    //实际的数据对应就是“-1,vip4等级,vip2等级,vip0等级”。这个逻辑功能在客户端实现显示条目。
    public int normalBoxCount;
    public int vipLevelOpen1;
    public int vipLevelOpen2;
    public int vipLevelOpen3;
    //刷新步骤（用：分割，数组长度表示黑市识图界面用几种按钮进行刷新。target默认第一步骤显示，其余步骤需要开启）
    public int[] timesByStepCount;
    //刷新消耗tian钻数量数目（用：分割，数组长度标识刷新按钮上显示的天钻数。比如“10：20：30：100”）
    public int[] costByStepCount;
    //表示购买间隔时间（单位自动转化为秒）
    public int autoBuyTime;
    //购买概率和指定的物品：（用：分割（eg.80：3,80：10,80：20,80：30）
    //概率：物品Id（Id从页面按每行2个从左到右，1-N排序，依次全部排列。获取物品为Array，将对应的Array[Id-1]当作一个元素生成自动购买元素list对象）
    //从以上10个物品中，自动，选择1-2个给玩家。每个物品的出现几率范围为1-100之间，其和可以不为100.
    //（如果2个物品的几率都设置成100%，那2个物品都会买给到玩家，如果1个物品设置成90%，那该物品有90%几率出现。黑色物品可设置最高两个物品，紫色1个，还有配额）
    public Dictionary<int, int> dic_rateWithItemsMap;
    //购买物品（以物品身id当成dic映射到对应的价格上。用：分割，如：1:60000,2:50000,3:120000,9:500000,10:300000,20:900000,30:500000,4:200000,5:100000,6:120000）
    public Dictionary<int, int> dic_diamonds;
    //Icon图片地址（和购买物品配套使用，按物品对应的按钮上显示。例如：chapter_5.png,chapter_10.png）
    public Dictionary<int, string> dic_IconArray;

    public BlackMarketData(BlackMarketTD td) {
        id = td.Id;
        normalBoxCount = td.Space;

        // Needs at least three comma-separated entries, or indexing throws
        // IndexOutOfRangeException; any entries after the third are ignored.
        string[] vipConfigs = td.VipLevelOpen.Split(',');
        vipLevelOpen1 = int.Parse(MethodTools.ParseReadEmpty(vipConfigs[0]));
        vipLevelOpen2 = int.Parse(MethodTools.ParseReadEmpty(vipConfigs[1]));
        vipLevelOpen3 = int.Parse(MethodTools.ParseReadEmpty(vipConfigs[2]));

        // The array length follows the number of comma pieces, so "a,b,c" gives three steps.
        string[] times = td.ResetUseDiamondsCondition.Split(',');
        int[] arrByStepCount = new int[times.Length];
        for (int i = 0; i < arrByStepCount.Length; i++) {
            arrByStepCount[i] = int.Parse(MethodTools.ParseReadEmpty(times[i]));
        }
        timesByStepCount = arrByStepCount;

        // This list is parsed separately from the step counts, so the two arrays line up by index
        // only if the table gives both lists the same length.
        string[] diamods = td.ResetUseDiamonds.Split(',');
        int[] arrUseDiamonds = new int[diamods.Length];
        for (int i = 0; i < arrUseDiamonds.Length; i++) {
            arrUseDiamonds[i] = int.Parse(MethodTools.ParseReadEmpty(diamods[i]));
        }
        costByStepCount = arrUseDiamonds;

        autoBuyTime = td.IntervalTime;

        string[] autoConfigs = td.RateWithItemsMap.Split(',');
        dic_rateWithItemsMap = new Dictionary<int, int>();
        for (int i = 0; i < autoConfigs.Length; i++) {
            // RemoveEmptyEntries drops blank parts around ':'. A piece with fewer than two
            // non-empty parts throws at the indexing below. The first part becomes the key and the
            // second the value, so "80:3" stores key 80 with value 3.
            string[] itemRate = autoConfigs[i].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            int itemId = int.Parse(MethodTools.ParseReadEmpty(itemRate[0]));
            int rate = int.Parse(MethodTools.ParseReadEmpty(itemRate[1]));
            // Dictionary.Add throws ArgumentException on a repeated key, so each key may appear
            // only once per row; the same holds for the two maps below.
            dic_rateWithItemsMap.Add(itemId, rate);
        }

        string[] itemConfig = td.Diamonds.Split(',');
        dic_diamonds = new Dictionary<int, int>();
        for (int i = 0; i < itemConfig.Length; i++) {
            string[] item = itemConfig[i].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            int itemId = int.Parse(MethodTools.ParseReadEmpty(item[0]));
            int diamod = int.Parse(MethodTools.ParseReadEmpty(item[1]));
            dic_diamonds.Add(itemId, diamod);
        }

        string[] iconConfigs = td.Icon.Split(',');
        dic_IconArray = new Dictionary<int, string>();
        for (int i = 0; i < iconConfigs.Length; i++) {
            string[] iconConfig = iconConfigs[i].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            int itemId = int.Parse(MethodTools.ParseReadEmpty(iconConfig[0]));
            // The icon name is kept as the raw second part, with no parsing or trimming.
            string iconName = iconConfig[1];
            dic_IconArray.Add(itemId, iconName);
        }
    }
}
