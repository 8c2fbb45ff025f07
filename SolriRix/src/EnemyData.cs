/// <summary>
/// 角色数据被表格读取的结构
/// </summary>
public class EnemyData
{
    public string enemyName = string.Empty;   //敌人名称
    public int enemyID;    //敌人ID
    public string enemyModel = string.Empty;    //敌人模型
    public int enemyLevel;  //敌人等级

    public float enemyAttackSpeed;  //攻速
    public float enemyMoveSpeed;     //移动速度
    public int enemyLife;     //基础生命
    public int enemyattackHit; //攻击力
    public int enemyPhysicsDefanse; //防御

    public float enemyHitRate; //命中
    public float enemyMissRate; // 闪避

    /// <summary>
    /// The skill arrays stay null until a loader fills them.
    /// </summary>
    public int[] enemyActiveSkillArray;  // 主动技能
    public int[] enemySecondarySkillArray;   //次要技能        
}
