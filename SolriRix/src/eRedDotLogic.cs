/// <summary>
/// Red-dot indicator kinds; values are implicit from 0 in declaration order, so reordering members
/// changes their numbers.
/// </summary>
public enum eRedDotLogic
{
    Bag_NewItem,
    Email_Red_Point,


    Chat_New_Msg,

    NewSkill_RedPoint,

    //--------------在这里添加红点逻辑----------//

    LevelReward_RedPoint,
    MiJingReward_RedPoint,
    TaskReward_RedPoint,
    AchievementReward_RedPoint,
    TaskRewardOrAchievementReward_RedPoint,
    GloblinShop_RedPoint,

    Activity_New,
}
