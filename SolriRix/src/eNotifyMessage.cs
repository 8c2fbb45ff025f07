/// <summary>
/// Message ids fall into three ranges by prefix: C2C values count up from 0, S2C values restart at
/// 1000, and C2S starts at 2000. Each value after a range's first marker is one more than the
/// previous one. Inserting a member therefore shifts every later number in that range.
/// </summary>
public enum eNotifyMessage
{
    C2C_Message_first = 0,
    C2C_Battle_Time,
    C2C_Battlefield_Info,
    C2C_Battle_Result,
    C2C_Battle_HPChange,
    C2C_Battle_MPChange,
    C2C_Exp_Change,
    C2C_Level_Change,
    C2C_CastSkill,
    C2C_CastSkillForAI,
    C2C_Refresh_Server,
    C2C_Select_Check,
    C2C_Refresh_BackpackPanel,
    C2C_Refresh_EquipPanel,
    C2C_Refresh_EquipInstensifyInfo,
    C2C_Refresh_NormalMoney,
    C2C_Refresh_HighMoney,
    C2C_CheckLevelUp,
    C2C_Skill_Change,
    C2C_SkillLearnSucc,
    C2C_SaveSkillSetting,
    C2C_UpdatePlayerAttribute,
    C2C_Change_BGS_Volume,
    C2C_Change_SFX_Volume,
    C2C_Current_Check_Trans,
    C2C_PlayBossWarning,
    C2C_StopBossWarning,
    C2C_NewChatMessage,//聊天消息更新时
    C2C_SyncPower,
    C2C_Mall_Show_Tips,
    C2C_Close_Battle_Result,
    C2C_Open_Arena,
    C2C_Add_Arena_Challenger_Data,
    C2C_Arena_Start_CD,
    C2C_Arena_Buy_Times_Complete,
    C2C_ArenaNotice,
    C2C_ArenaReward,
    C2C_ExchangeGoldRefresh,
    C2C_BuyDiamond,
    C2C_CleanSkillCD,
    C2C_UpdataSkillSolt,
    
    /// <summary>
    /// The explicit 1000 keeps S2C ids clear of C2C ones as long as the C2C range stays under 1000
    /// entries.
    /// </summary>
    S2C_Message_first = 1000,
    S2C_Login_Back,
    S2C_SignIn_Back,
    S2C_Random_Name_Back,
    S2C_Role_List_Back,

    S2C_GoTo_Dungeon,
    S2C_GoTo_Arena,
    S2C_GetBattleReward,
    S2C_Check_Star_Time_Show,
    S2C_Fam_Refresh,
    S2C_Shop_Refresh,
    S2C_Off_Line,//离线
    S2C_New_Email,
    S2C_Del_Email,
    S2C_Task,
    S2C_Achievement,
    S2C_Mall_Function_Back,//mall的返回消息，如取消，订购成功等
    S2C_RankListResponse,
    S2C_Signin_Response,
    S2C_BadgeResponse,
    S2C_ActivityResponse,
    S2C_Mall_MonthCard_Back, //月卡返回
    S2C_VersionData_Back,

    /// <summary>
    /// The only C2S entry; it marks where that range starts.
    /// </summary>
    C2S_Message_first = 2000,
}
