/*
 * Copies one shop table row into fields and keeps the list-style columns as raw strings, with no
 * splitting. Times maps to timesByStepCount, Golds to costByStepCount, ItemNumbers to
 * makeEquipType and ItemRate to makeEquipScale.
 */
using UnityEngine;
//商品可刷新表(此注释必须)
public class ShopData {
    //商品id
    public int id;
    //刷新道具的数量(不含刷新包含盈利次数)
    public int shopBoxCount;
    //刷新步骤（暂时用不到，后期刷新玩法扩展用。目前 初始化为 1 当用尽最大消耗点时取数组最后的消耗颗数和盈利次数）
    public string timesByStepCount = "";
    //刷新消耗tian钻数量数目（用：分割，比如“10：20：30：100”）
    public string costByStepCount = "";
    //表示购买间隔时间（单位自动转化为秒）
    public int autoBuyTime;
    //刷新品类：熟练：白色：绿色：蓝色：紫色（是存在的显示 ，不存在的为空。用：分割。如： id：1:2::4:5）
    public string makeEquipType = "";
    //刷新规则：白色：绿色：蓝色：紫色（number：number(：9分割的3个数：5：7：2，是存在的显示 ，不存在的为空。用：分割。如： 1: ：0 ：3：4：5：6：7：8 )
    public string makeEquipScale = "";
    //物品默认消耗天钻数量（含刷新次数内免费）
    public int makeEquipCost;

    public int makeEquipId;
    public string iconName = "";

    public ShopData(ShopTD td) {
        id = td.Id;
        shopBoxCount = td.Space;
        timesByStepCount = td.Times;
        costByStepCount = td.Golds;
        autoBuyTime = td.IntervalTime;
        makeEquipType = td.ItemNumbers;
        makeEquipScale = td.ItemRate;
        // The Gold column becomes makeEquipCost.
        makeEquipCost = td.Gold;
        iconName = td.Icon;
    }
}
