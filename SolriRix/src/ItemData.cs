/// <summary>
/// 游戏中物品数据
/// </summary>
public class ItemData : ItemDataBase
{
    public readonly string describe;        //物品描述
    public readonly int job;                //使用职业
    public readonly int overlayCount;       //叠加数量上限
    public readonly int level;              //使用级别
    public readonly bool consumable;        //可否消耗
    public readonly int CDID;               //公共组
    public readonly string useSound;        //使用的音效

    /// <summary>
    /// Reads a row in fixed column order and skips two columns: index 6 after the icon and index 15
    /// after the usable flag. As a result useSound comes from index 16, and a row needs at least 17
    /// cells.
    /// </summary>
    public ItemData(string[] lines)
    {
        int x = 0;
        Id = int.Parse(MethodTools.ParseReadEmpty(lines[x++]));
        // Name, description, icon and sound text are stored exactly as the cell holds them,
        // without passing through ParseReadEmpty.
        ItemName = lines[x++];
        describe = lines[x++];
        Type = (eItemType)(int.Parse(MethodTools.ParseReadEmpty(lines[x++])));
        Quality = (eItemQuality)(int.Parse(MethodTools.ParseReadEmpty(lines[x++])));
        IconName = lines[x++];
        x++;
        job = int.Parse(MethodTools.ParseReadEmpty(lines[x++]));
        // Equals is case-sensitive, so only the exact text "TRUE" counts as true; "true" or "1"
        // give false. The same test sets IsCanUse.
        IsCanSell = lines[x++].Equals("TRUE") ? true : false;
        SellMoney = int.Parse(MethodTools.ParseReadEmpty(lines[x++]));
        overlayCount = int.Parse(MethodTools.ParseReadEmpty(lines[x++]));
        level = int.Parse(MethodTools.ParseReadEmpty(lines[x++]));
        // This test is the reverse of the TRUE checks: only "0" gives false, so any other text,
        // including an empty cell, makes the item consumable.
        consumable = lines[x++].Equals("0") ? false : true;
        CDID = int.Parse(MethodTools.ParseReadEmpty(lines[x++]));
        IsCanUse = lines[x++].Equals("TRUE") ? true : false;
        x++;
        useSound = lines[x++];
    }

    public ItemData(ItemPropertyTableTD td)
    {
        Id = td.Id;
        ItemName = td.Name;
        describe = td.Description;
        Type = (eItemType)td.Type;
        Quality = (eItemQuality)td.Quality;
        IconName = td.Icon;
        job = td.Job;
        IsCanSell = td.CanSell;
        SellMoney = td.SellGold;
        overlayCount = td.Ceiling;
        level = td.UseLevel;
        consumable = td.CanConsume;
        CDID = td.CDType;
        IsCanUse = td.CanUse;
        useSound = td.Audio;
    }
}
