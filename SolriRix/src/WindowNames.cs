/*
 * Holds string constants naming UI windows, in the same form as the literal names passed to
 * PathManager.GetWindowPath in the pool classes. Because they are const, their values are copied
 * into every caller at compile time, so changing one requires rebuilding the code that uses it.
 * Most values are the constant name with a "UI" prefix, but Loading is "LoadingWindow".
 */
using UnityEngine;

/// <summary>
/// Abstract and holding only constants, so it cannot be created directly and acts as a namespace.
/// Several values differ from their constant names: GemWorkshop is "UIGem", BatchSellEquip
/// "UIBatchSell", SelectInlayGemPanel "UISelectGemPanel", WaitPanel "UIWait", GuidePanel "UIGuide",
/// Activity_FistPay "UIActivity_FirstPay", Activity_GrownFund "UIActivity_GrowthFund" and
/// OffLinePanel "UIOfflinePanel", so search by value rather than by constant name. Popup and
/// Popup2, and GloblinShop and Mall, share a description yet hold distinct values.
/// </summary>
public abstract class WindowNames
{
    /// <summary>加载界面</summary>
    public const string Loading = "LoadingWindow";

    /// <summary>主条界面</summary>
    public const string MainBar = "UIMainBar";
    
    /// <summary>战斗界面</summary>
    public const string BattleBar = "UIBattleBar";

    /// <summary>战斗结算界面</summary>
    public const string BattleResult = "UIBattleResult";

    /// <summary>登录界面</summary>
    public const string Login = "UILogin";

    /// <summary>选择区服界面</summary>
    public const string SelectServer = "UISelectServer";

    /// <summary>选择角色界面</summary>
    public const string SelectRole = "UISelectRole";

    /// <summary>创建角色界面</summary>
    public const string CreateRole = "UICreateRole";

    /// <summary>关卡界面</summary>
    public const string SelectBattles = "UISelectBattles";

    /// <summary>关卡迷宫界面</summary>
    public const string Map = "UIMap";

    /// <summary>副本界面</summary>
    public const string Fam = "UIFam";

    /// <summary>远征界面</summary>
    public const string Expedition = "UIExpedition";

    /// <summary>任务界面</summary>
    public const string Task = "UITask";

    /// <summary>商店界面</summary>
    public const string GloblinShop = "UIGloblinShop";

    /// <summary>商店界面</summary>
    public const string Mall = "UIMall";

    /// <summary>角色界面</summary>
    public const string Role = "UIRole";

    /// <summary>背包界面</summary>
    public const string Bag = "UIBag";

    /// <summary>主城界面</summary>
    public const string HomeCity = "UIHomeCity";

    /// <summary>自动战斗面板</summary>
    public const string AFKSetting = "UIAFKSetting";

    /// <summary>离线收益面板</summary>
    public const string OffLinePanel = "UIOfflinePanel";

    /// <summary>提示框面板</summary>
    public const string Popup = "UIPopup";

    /// <summary>提示框面板</summary>
    public const string Popup2 = "UIPopup2";

    /// <summary>学习/更换技能面板</summary>
    public const string LearnOrChangeSkill = "UILearnOrChangeSkill";

    /// <summary>系统设置面板</summary>
    public const string SystemSetting = "UISystemSetting";
    /// <summary>宝石工坊</summary>
    public const string GemWorkshop = "UIGem";
    /// <summary> 铁匠铺</summary>
    public const string Blacksmith = "UIBlacksmith";
    /// <summary>邮件</summary>
    public const string Email = "UIEmail";

    /// <summary>铁匠铺弹窗</summary>
    public const string BlacksmithPopup = "UIBlacksmithPopup";
    /// <summary>批量出售装备界面</summary>
    public const string BatchSellEquip = "UIBatchSell";
    /// <summary>选择镶嵌宝石的界面</summary>
    public const string SelectInlayGemPanel = "UISelectGemPanel";
    /// <summary>等待动画面板</summary>
    public const string WaitPanel = "UIWait";
    /// <summary>聊天界面</summary>
    public const string Chat = "UIChat";
    /// <summary>数值选择面板</summary>
    public const string NumberSlider = "UINumberSlider";
    /// <summary>新手引导面板</summary>
    public const string GuidePanel = "UIGuide";
    /// <summary>排行榜界面</summary>
    public const string Rank = "UIRank";
    /// <summary>用户信息界面</summary>
    public const string Userinfo = "UIUserinfo";
    /// <summary>兑换金币面板</summary>
    public const string ExchangeGold = "UIExchangeGold";
    /// <summary>竞技场</summary>
    public const string Arena = "UIArena";
    /// <summary>竞技场说明</summary>
    public const string ArenaInfo = "UIArenaInfo";
    /// <summary>签到</summary>
    public const string Signin = "UISignin";
    /// <summary>称号</summary>
    public const string Badge = "UIBadge";
    /// <summary>竞技场奖励弹窗</summary>
    public const string ArenaRewardPopup = "UIArenaRewardPopup";
    /// <summary>VIP</summary>
    public const string Vip = "UIVip";
    /// <summary>公告</summary>
    public const string Notice = "UINotice";
    /// <summary>活动界面</summary>
    public const string Activity = "UIActivity";
    /// <summary>首冲活动</summary>
    public const string Activity_FistPay = "UIActivity_FirstPay";
    /// <summary>七日活动</summary>
    public const string Activity_SevenDay = "UIActivity_SevenDay";
    /// <summary>成长基金活动</summary>
    public const string Activity_GrownFund = "UIActivity_GrowthFund";
    /// <summary>累冲活动</summary>
    public const string Activity_CumulativeCharge = "UIActivity_CumulativeCharge";

    /// <summary>道具提示框</summary>
    public const string ItemTips = "UIItemTips";
}
