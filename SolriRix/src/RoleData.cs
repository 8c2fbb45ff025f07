/// <summary>
/// 角色数据被表格读取的结构
/// </summary>
public class RoleData
{
    public int roleID;                  //角色ID
    public string roleName = string.Empty;      //角色名称
    public string roleExplain = string.Empty;   //角色说明
    public string roleIcon = string.Empty;      //角色头像
    public string roleModel = string.Empty;     //角色模型
    public string roleTypeIcon = string.Empty;  //角色种族类型图标
    public int roleLevelMax;            //角色最高等级
    public float roleAttackSpeed;       //攻速
    public float roleMoveSpeed;         //移动速度
    public int roleBaseLife;            //基础生命
    public int roleBasePower;           //基础体力
    public int roleattackHit;           //攻击力
    public int rolePhysicsDefanse;      //物理防御
    public int roleMagicDefanse;        //法术防御
    public float roleHitRate;           //命中
    public float roleMissRate;          // 闪避
    public float roleCritRate;          // 暴击
    public float roleLifeBack;          // 生命回复
    public float rolePowerBack;         // 体力回复

    /// <summary>
    /// Growth parameters are per-level increments applied on top of the base stats above.
    /// </summary>
    public int roleLifeUpParam;         //生命成长参数
    public int rolePowerUpParam;        //体力成长参数
    public float roleAttackUpParam;     //攻击成长参数
    public int rolePhysicsDefanseUpParam;   //物理防御成长参数
    public int roleMagicDefanseUpParam;     //法术防御成长参数
    public float roleHitRateUpParam;        //命中成长参数
    public float roleMissRateUpParam;       //闪避成长参数
    public float roleCritRateUpParam;       //暴击成长参数
    public int roleLifeBackUpParam;         //生命回复成长参数
    public int rolePowerBackUpParam;        //体力回复成长参数

    /// <summary>
    /// The skill arrays stay null until a loader fills them, so callers must check before
    /// iterating.
    /// </summary>
    public int[] roleActiveSkillArray;      //主动技能
    public int[] roleSecondarySkillArray;   //次要技能
    public int[] roleSpecialSkillArray;     //特殊技能
    public int[] rolePassiveSkillArray;     //被动技能
}
