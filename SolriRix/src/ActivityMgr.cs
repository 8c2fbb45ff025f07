/*
 * Builds activity data from the config tables once, when the ActivityMgr singleton is constructed,
 * and then hands the same objects to callers on every request. Reward columns hold comma-separated
 * "id:count" pairs, which are parsed into KIVIClass pairs, with any positive coin entry (key 1) or
 * diamond entry (key 2) placed first. GrownFundData wraps the growth fund row and works out how
 * many rebate diamonds fall between the last claimed level and the current level. The red-dot
 * checks and the window opening read live player state from GameClient.Instance at call time
 * rather than caching it.
 */
using QUtils;
using S1;
using System;
using System.Collections.Generic;

/// <summary>
/// Read-only description of one activity entry, shared by the first-charge, seven-day and
/// cumulative-charge lists; each loader decides what goes in each field.
/// </summary>
public class ActivityData
{
    public readonly int id;
    public readonly string name;
    public readonly string backgroundName;
    public readonly string describe;
    /// <summary>
    /// Reward pairs in the order the loader added them: any coin or diamond entry first, then the
    /// parsed item pairs.
    /// </summary>
    public readonly List<KIVIClass> items;
    /// <summary>
    /// Cumulative-charge entries store the recharge amount here, seven-day entries store their row
    /// Id, and first charge stores 0.
    /// </summary>
    public readonly int condition;

    public ActivityData(int id, string name, string background, string describe, List<KIVIClass> items, int condition)
    {
        this.id = id;
        this.name = name;
        this.backgroundName = background;
        this.describe = describe;
        this.items = items;
        this.condition = condition;
    }
}

/// <summary>
/// Keeps the growth fund row together with its rebate schedule, which the constructor parses into
/// (level, diamond) pairs kept in table order.
/// </summary>
public class GrownFundData
{
    public readonly GrownFundTD td;
    private List<KIVIClass> rebate;

    public GrownFundData(GrownFundTD td)
    {
        this.td = td;
        ParseRebate(td);
    }

    private void ParseRebate(GrownFundTD td)
    {
        rebate = new List<KIVIClass>();
        // Rebate is comma-separated level:diamond pairs, so "10:100,20:200" gives (10,100) and
        // then (20,200); a pair that int.Parse cannot read throws and fails the constructor.
        string[] allRebates = QUtil.SplitRE(td.Rebate, ',');
        for (int i = 0; i < allRebates.Length; ++i)
        {
            // This local array shares the field's name, so the field is reached through
            // this.rebate.
            string[] rebate = QUtil.SplitRE(allRebates[i], ':');
            KIVIClass kvp = new KIVIClass(int.Parse(rebate[0]), int.Parse(rebate[1]));
            this.rebate.Add(kvp);
        }
    }

    /// <summary>
    /// Linear scan that returns the first pair whose level equals the argument, or null if no pair
    /// matches.
    /// </summary>
    public KIVIClass GetRebateByLevel(int level)
    {
        for (int i = 0; i < rebate.Count; ++i)
        {
            if (rebate[i].Key == level)
            {
                return rebate[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Get the total diamond quantity who could be taken by players currently.
    /// if current level bigger than the last receive level, then will cache the rebate diamond quantity
    /// else return the rebate diamond which the level is bigger than the current level.
    /// </summary>
    public KVClass<bool, int> GetCurrentCanReceiveRebate(int receiveLvl, int currentLvl)
    {
        // Example with pairs (10,100), (20,200), (30,300): receiveLvl 10 and currentLvl 25 sum
        // only level 20, giving (true, 200); receiveLvl 20 and currentLvl 25 sum nothing, giving
        // (false, 300) from the next level above 25.
        int total = 0;
        for (int i = 0; i < rebate.Count; ++i)
        {
            KIVIClass rebate = this.rebate[i];
            if (rebate.Key > receiveLvl && rebate.Key <= currentLvl)
            {
                total += rebate.Value;
            }
        }

        KVClass<bool, int> retVal = new KVClass<bool, int>();
        // With nothing claimable, Value is set from the first pair in list order whose level is
        // above currentLvl; if no such pair exists, SetValue is never called.
        if (total == 0)
        {
            retVal.SetKey(false);
            for (int i = 0; i < rebate.Count; ++i)
            {
                KIVIClass rebate = this.rebate[i];
                if (rebate.Key > currentLvl)
                {
                    retVal.SetValue(rebate.Value);
                    break;
                }
            }
        }
        else
        {
            retVal.SetKey(true);
            retVal.SetValue(total);
        }

        return retVal;
    }

    /// <summary>
    /// Adds up every rebate amount, whatever its level.
    /// </summary>
    public int GetTableTotalDiamond()
    {
        int sum = 0;
        for (int i = 0; i < rebate.Count; ++i)
        {
            KIVIClass rebate = this.rebate[i];
            sum += rebate.Value;
        }
        return sum;
    }

    /// <summary>
    /// The level fills format argument 0 of the table's first description string.
    /// </summary>
    public string GetRebateDes_1(int level)
    {
        return string.Format(td.RebateDescribe1, level.ToString());
    }

    public string GetRebateDes_2(int diamond)
    {
        return string.Format(td.RebateDescribe2, diamond.ToString());
    }

    /// <summary>
    /// Returns the internal list itself rather than a copy, so a caller that edits it changes this
    /// fund's schedule.
    /// </summary>
    public List<KIVIClass> GetRebates()
    {
        return rebate;
    }
}

public class ActivityMgr : Singleton<ActivityMgr>
{
    /// <summary>
    /// Must match activity table Ids.
    /// </summary>
    public class ActivityID
    {
        public const int FirstPay = 1;
        public const int TotalPay = 2;
        public const int FiveDay = 3;
        public const int SevenDay = 4;
        public const int GrowFund = 5;
        public const int Signin = 6;
    }

    /// <summary>
    /// The activity rows exactly as TableManager returns them; GetActivity searches this list by
    /// Id.
    /// </summary>
    private List<ActivityTableTD> activityTable;
    private ActivityData fristPayData;
    private List<ActivityData> sevenDayData;
    private GrownFundData grownFund;
    private List<ActivityData> cumulativeCharge;

    /// <summary>
    /// Each loader builds its own field from its own table; because this is a singleton
    /// constructor, the loading happens once per instance.
    /// </summary>
    public ActivityMgr()
    {
        LoadFristPayTable();
        LoadActivityTable();
        LoadSevenDayTable();
        LoadGrownFundTable();
        LoadCumulativeChargeTable();
    }

    private void LoadCumulativeChargeTable()
    {
        List<CumulativeChargeTD> table = TableManager.Singleton.GetTable<CumulativeChargeTD>(eTableNames.CumulativeCharge);
        cumulativeCharge = new List<ActivityData>();
        for (int i = 0; i < table.Count; ++i)
        {
            List<KIVIClass> items = new List<KIVIClass>();
            CumulativeChargeTD td = table[i];
            // Coin goes in under key 1 and diamond under key 2, and only when the column is
            // positive.
            if (td.Coin > 0)
            {
                items.Add(new KIVIClass(1, td.Coin));
            }
            if (td.Diamond > 0)
            {
                items.Add(new KIVIClass(2, td.Diamond));
            }
            string[] allItems = QUtil.SplitRE(td.Item, ',');
            for (int j = 0; j < allItems.Length; ++j)
            {
                string[] item = QUtil.SplitRE(allItems[j], ':');
                KIVIClass kvp = new KIVIClass(int.Parse(item[0]), int.Parse(item[1]));
                items.Add(kvp);
            }
            // Picture becomes the background name and RechargeAmount becomes the condition.
            ActivityData activityData = new ActivityData(td.Id, td.Describe, td.Picture, td.Describe, items, td.RechargeAmount);
            cumulativeCharge.Add(activityData);
        }
    }

    private void LoadGrownFundTable()
    {
        List<GrownFundTD> table = TableManager.Singleton.GetTable<GrownFundTD>(eTableNames.GrownFund);
        // Only the first row is used; an empty table makes the indexer throw.
        grownFund = new GrownFundData(table[0]);
    }

    private void LoadSevenDayTable()
    {
        List<SevenDaysRewardTD> table = TableManager.Singleton.GetTable<SevenDaysRewardTD>(eTableNames.SevenDaysReward);
        sevenDayData = new List<ActivityData>();
        for (int i = 0; i < table.Count; ++i)
        {
            List<KIVIClass> items = new List<KIVIClass>();
            SevenDaysRewardTD td = table[i];
            if (td.Gold > 0)
            {
                items.Add(new KIVIClass(1, td.Gold));
            }
            if (td.Diamond > 0)
            {
                items.Add(new KIVIClass(2, td.Diamond));
            }
            string[] allItems = QUtil.SplitRE(td.Items, ',');
            for (int j = 0; j < allItems.Length; ++j)
            {
                string[] item = QUtil.SplitRE(allItems[j], ':');
                KIVIClass kvp = new KIVIClass(int.Parse(item[0]), int.Parse(item[1]));
                items.Add(kvp);
            }
            // The row Id is also stored as the condition.
            ActivityData activityData = new ActivityData(td.Id, td.Description, td.Background, td.Description, items, td.Id);
            sevenDayData.Add(activityData);
        }
    }

    private void LoadActivityTable()
    {
        activityTable = TableManager.Singleton.GetTable<ActivityTableTD>(eTableNames.ActivityTable);
    }

    private void LoadFristPayTable()
    {
        List<FirstChargeTD> tds = TableManager.Singleton.GetTable<FirstChargeTD>(eTableNames.FirstCharge);
        // Only the first row is read, and this loader adds a coin entry but no diamond entry.
        FirstChargeTD firstTD = tds[0];
        List<KIVIClass> items = new List<KIVIClass>();
        if (firstTD.Coin > 0)
        {
            KIVIClass coin = new KIVIClass(1, firstTD.Coin);
            items.Add(coin);
        }
        string[] allItems = QUtil.SplitRE(firstTD.Item, ',');
        for (int i = 0; i < allItems.Length; ++i)
        {
            string[] item = QUtil.SplitRE(allItems[i], ':');
            KIVIClass kvp = new KIVIClass(int.Parse(item[0]), int.Parse(item[1]));
            items.Add(kvp);
        }

        fristPayData = new ActivityData(firstTD.Id, 
            firstTD.Name, firstTD.Banner, firstTD.Describe, items, 0);
    }

    public ActivityData GetFirstPayData()
    {
        return fristPayData;
    }

    public List<ActivityData> GetSevenDayData()
    {
        return sevenDayData;
    }

    public GrownFundData GetGrownFundData()
    {
        return grownFund;
    }

    public List<ActivityData> GetCumulativeChargeData()
    {
        return cumulativeCharge;
    }

    public List<ActivityTableTD> GetActivityData()
    {
        return activityTable;
    }

    public ActivityTableTD GetActivity(int id)
    {
        // List.Find returns null when no row has this Id.
        return activityTable.Find(at => at.Id == id);
    }

    /// <summary> 已开启的活动
    /// 
    /// </summary>
    public List<ActivityTableTD> GetActivitysAlreadyOpen()
    {
        // Always returns two entries, sign-in first and then seven-day; an Id missing from the
        // table puts a null into the list.
        List<ActivityTableTD> list = new List<ActivityTableTD>();
        SCPlayerActivityData activityData = GameClient.Instance.activityData;

        list.Add(GetActivity(ActivityID.Signin));
        list.Add(GetActivity(ActivityID.SevenDay));
        return list;
    }

    /// <summary>
    /// Open ui according to the activity id.
    /// </summary>
    public void OpenActivityUI(int id)
    {
        // FiveDay and any unlisted id open no window.
        switch (id)
        {
            case ActivityID.FirstPay:
                GameCenter.WindowManager.OpenWindow("UIActivity_FirstPay", GameUIProxy.eUILayer.Popup);
                break;

            case ActivityID.TotalPay:

                GameCenter.WindowManager.OpenWindow("UIActivity_CumulativeCharge", GameUIProxy.eUILayer.Popup);
                break;

            case ActivityID.FiveDay:
                break;

            case ActivityID.SevenDay:
                GameCenter.WindowManager.OpenWindow("UIActivity_SevenDay", GameUIProxy.eUILayer.Popup);
                break;

            case ActivityID.GrowFund:
                GameCenter.WindowManager.OpenWindow("UIActivity_GrowthFund", GameUIProxy.eUILayer.Popup);
                break;
            case ActivityID.Signin:
                GameCenter.WindowManager.OpenWindow("UISignin", GameUIProxy.eUILayer.Popup);
                break;
        }
    }

    /// <summary>
    /// 获取某个活动是否有红点
    /// </summary>
    public bool GetActivityIsReddot(int id)
    {
        switch (id)
        {
            case ActivityID.FirstPay:
                break;

            case ActivityID.TotalPay:
                break;

            case ActivityID.FiveDay:
                break;

            case ActivityID.SevenDay:
                // Counts the registration day as day 1: a DayOfDiff result of 0 gives 1, so only
                // days 1 through 7 can show a dot.
                int days = QUtils.TimeConvert.DayOfDiff((double)GameClient.Instance.ServerTime, (double)GameClient.Instance.m_UserData.l_registerTime) + 1;
                if (days < 8)
                {
                    // A dot shows when today's day number is not yet among the received seven-day
                    // rewards.
                    return !GameClient.Instance.activityData.receviedSevenDaysReward.Contains(days);
                }
                break;

            case ActivityID.GrowFund:
                break;
            case ActivityID.Signin:
                // Reports whatever MoreThanOneDay returns for the last sign-in receive time
                // against the server time.
                return QUtils.TimeConvert.MoreThanOneDay((double)GameClient.Instance.signinData.receivedTime, (double)GameClient.Instance.ServerTime);
        }
        // Every other id, and the seven-day activity from day 8 onward, report no dot.
        return false;
    }

    /// <summary>
    /// 是否有活动有红点
    /// </summary>
    public bool HasActivityReddot()
    {
        // Stops at the first open activity that has a dot.
        List<ActivityTableTD> activities = GetActivitysAlreadyOpen();
        for (int i = 0; i < activities.Count; ++i)
        {
            if (GetActivityIsReddot(activities[i].Id))
            {
                return true;
            }
        }
        return false;
    }
}
