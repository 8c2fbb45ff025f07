
/// <summary>
/// Turns one sign-in table row into a single reward. Gold is taken first, then diamonds, then the
/// item string; currency rewards use id 0 for gold and 1 for diamond.
/// </summary>
public class SigninReward
{
    public int day;           //天数
    public eItemType type;    //类型
    public int rewardId;      //具体id
    public int rewardValue;   //奖励数量
    public int vipDouble;     //vip翻倍要求

    public SigninReward(SignTableTD td)
    {
        day = td.Id;
        if(td.Gold > 0)
        {
            type = eItemType.Currency;
            rewardId = 0;
            rewardValue = td.Gold;
        }
        else if (td.Diamond > 0)
        {
            type = eItemType.Currency;
            rewardId = 1;
            rewardValue = td.Diamond;
        }
        else if (!string.IsNullOrEmpty(td.Items))
        {
            // Items is read as id:count. For example, "1001:5" gives rewardId 1001 and rewardValue
            // 5, and the type comes from that id's item table entry.
            string[] str = td.Items.Split(new char[] { ':' }, System.StringSplitOptions.RemoveEmptyEntries);
            int iId = int.Parse(str[0]);
            ItemDataBase idb = Singleton<ItemMgr>.Instance.GetBaseData(iId);
            type = idb.Type;
            rewardId = iId;
            rewardValue = int.Parse(str[1]);
        }
        vipDouble = td.VipDouble;
    }
}
