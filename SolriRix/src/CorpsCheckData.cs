/*
 * Turns a CorpsCheck table row into parsed forms. The comma-separated Rounds string becomes
 * RoundIds. The "key:value" pairs in Items fill dic_Reward. The "icon:count" pairs in
 * RewardDisplay fill dic_RewardIcon, keyed by position. Last, it builds a MapDescModel from the
 * parsed result.
 */
using System.Collections.Generic;

public class CorpsCheckData : CorpsCheckTD
{

    /// <summary> 怪物掉落回合组id </summary>
    public int[] RoundIds;
    /// <summary> 怪物掉落类型对应的货币个数 </summary>
    public Dictionary<int, int> dic_Reward;
    /// <summary> item预览展示的icon </summary> 
    public Dictionary<int, IconItem> dic_RewardIcon;
    public class IconItem
    {
        /// <summary> icon图片 </summary>
        public string Key_Index = string.Empty;
        /// <summary> 改icon展示的奖励数量 </summary>
        public int Value_Index;
    }
    public MapDescModel Model;
    public CorpsCheckData(CorpsCheckTD td)
    {
        CloneTD(td);
        string[] str_Round = Rounds.Split(new char[1] { ',' });
        RoundIds = new int[str_Round.Length];
        for (int i = 0; i < str_Round.Length; i++)
        {
            RoundIds[i] = int.Parse(MethodTools.ParseReadEmpty(str_Round[i]));
        }

        string[] str_Reward = Items.Split(new char[1] { ',' });
        dic_Reward = new Dictionary<int, int>();
        for (int i = 0; i < str_Reward.Length; i++)
        {
            string[] str_Item = str_Reward[i].Split(new char[1] { ':' });
            int key = int.Parse(MethodTools.ParseReadEmpty(str_Item[0]));
            // A pair with no ':' makes str_Item[1] throw IndexOutOfRangeException, and a repeated
            // key makes Add throw.
            int value = int.Parse(MethodTools.ParseReadEmpty(str_Item[1]));
            dic_Reward.Add(key, value);
        }

        string[] str_RewardIcon = RewardDisplay.Split(new char[1] { ',' });
        dic_RewardIcon = new Dictionary<int, IconItem>();
        for (int i = 0; i < str_RewardIcon.Length; i++)
        {
            IconItem iconItem = new IconItem();
            string[] str_Item = str_RewardIcon[i].Split(new char[1] { ':' });
            iconItem.Key_Index = str_Item[0];
            // Unlike the loops above, this count is parsed without ParseReadEmpty.
            iconItem.Value_Index = int.Parse(str_Item[1]);
            // The key is the entry's position in the string, so "a:3,b:5" gives 0 → (a, 3) and 1 →
            // (b, 5).
            dic_RewardIcon.Add(i, iconItem);
        }
        // This runs last because the MapDescModel constructor reads RoundIds.
        this.Model = new MapDescModel(this);
    }
}
