/*
 * Plain data holder for one skill row. It covers identity and display text, learning and unlock
 * requirements, animation and effect asset names, bullet flight and penetration, targeting,
 * cooldown, costs and scaling rates. All fields are public and mutable and carry no logic. Strings
 * start empty and the effect list starts as an empty list, so none of them is null unless
 * something assigns null.
 */
using System.Collections.Generic;

/// <summary>
/// 技能表结构
/// </summary>
public class SkillData
{
    public int skillID;                         //技能ID
    public string skillName = string.Empty;                     //名称
    public string skillIcon = string.Empty;                     //图标
    public string skillExplain = string.Empty;                  //说明
    public int skillType;                       //技能类型
    public int skillBaseLevel;                  //基础等级
    public int skillStudy;                      //是否需要学习
    public int skillStudyCost;                  //消耗金币
    public int skillUnlock;                     //解锁等级

    public string skillAnimAction = string.Empty;                 //技能动作
    public int skillEffectType;                 //是否播放技能触发光效
    public string skillLoopEffect = string.Empty;                 //循环触发特效
    public string skillActionEffect = string.Empty;               //触发后 技能出现特效

    /// <summary>
    /// Each effect is stored as a raw int array. The list is created here once, and entries are
    /// only appended afterwards.
    /// </summary>
    public List<int[]> skillEffectList = new List<int[]>();           //效果列表
    public int skillCount;                      //技能数量
    public int skillSpeed;                      //技能飞行速度
    public int skillFlyType;                    //技能飞行轨迹
    public float skillUnDestroyRate;            //技能子弹穿透概率
    public float skillHitCountDown;             //技能子弹穿透下次命中冷却间隔
    public string skillBulletEffect = string.Empty;               //技能子弹特效	    
    public float skillLifeTime;                 //子弹存在时间
    public string skillHitEffect = string.Empty;                 //命中特效      
    public int skillActionDistance;             //释放距离
    public int skillRange;                      //技能范围
    public int skillCDType;                     //技能CD类型
    public float skillCDTime;                   //技能冷却
    public int skillWantRoleLevel;              //需求角色等级
    public int skillWantDiamand;                //需求钻石
    public int skillWantPower;                  //需求体力
    public int skillWantPowerUPParam;           //体力消耗提升 参数
    public int skillAIChoose;                   //AI自动释放
    public int skillActionTarget;               //效果作用的对象目标
    public int skillActionTargetCount;          //效果作用的目标数量
    public int skillActionTheNumOf;             //效果作用第N个目标
    public float skillCritRate;                 //技能暴击率
    public float skillPeopertyRate;             //技能百分比系数
    public float skillLevelPeopertyRate;        //技能每级百分比加成
    public int skillAttackEffectCount;          //技能攻击特效数量
}
