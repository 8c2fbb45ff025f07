/// <summary>
/// 关卡详细数据
/// </summary>
public class CheckData
{
    /// <summary>
    /// index_id is the row key, separate from checkID, and is used to step to the next stage row.
    /// </summary>
    public int index_id;   //表ID，用于读取下一个关卡数据
    public int checkID;    //关卡ID
    public int enemyID;    //敌人ID
    public int enemyType;   //敌人类型
    public int enemyGroup;  //敌人组
    public float enemyCreateTime;   //敌人刷新时间 
    public int enemyPoint;  //敌人位置
    public int enemyExp;  //敌人经验
    public int enemyGold;  //敌人金币
    public int enemyEquipID; //敌人装备
    /// <summary>
    /// enemySettlement is stored as an int flag, not a bool.
    /// </summary>
    public int enemySettlement; //是否即时结算

}
