/*
 * Reads the VIP table into VipData objects keyed by row Id; the GameVip singleton constructor
 * builds the dictionary once. Each VipData field is a direct copy of one table column.
 */
using UnityEngine;
using System.Collections.Generic;

public class VipData
{
    public int id;
    //VIP等级开启所需要的充值钻石数
    public int rechargeDiamonds;
    //Vip等级
    public int vipLevel;
    //每日的金币转换次数
    public int transGoldTimes;
    //每日的竞技场次数
    public int sportsTimes;
    //泰坦奖励比例
    public int titanRewardScale;
    //扩展的仓库数量
    public int wareHouseCount;
    //离线奖励经验比率
    public float expScale;
    //离线挂机时间
    public int offLineTime;
    //详细说明
    public string explain = string.Empty;

    /// <summary>
    /// Some columns are renamed on copy: Diamond to rechargeDiamonds, Arena to sportsTimes, Titan
    /// to titanRewardScale, StoreSpace to wareHouseCount.
    /// </summary>
    public VipData(VipTD td)
    {
        id = td.Id;
        rechargeDiamonds = td.Diamond;
        vipLevel = td.Level;
        transGoldTimes = td.GoldExchangeTimes;
        sportsTimes = td.Arena;
        titanRewardScale = td.Titan;
        wareHouseCount = td.StoreSpace;
        expScale = td.ExpRate;
        offLineTime = td.OffLineTime;
        explain = td.Description;
    }
}

public class GameVip : Singleton<GameVip>
{
    public Dictionary<int, VipData> dic_VipArray;

    public GameVip()
    {
        List<VipTD> listVip = TableManager.Singleton.GetTable<VipTD>(eTableNames.Vip);
        dic_VipArray = new Dictionary<int, VipData>();
        for (int i = 0; i < listVip.Count; i++)
        {
            VipData data = new VipData(listVip[i]);
            // A duplicate Id in the table throws from Dictionary.Add.
            dic_VipArray.Add(data.id, data);
        }
    }
}
