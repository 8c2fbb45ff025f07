/*
 * Tracks red-dot badge states. CheckReddotLogic recomputes one flag from its data source.
 * SetLogicValue stores that flag and passes it to the agent registered for that logic, if there is
 * one. Agents register and unregister themselves, one per logic value.
 */
using System.Collections.Generic;

/// <summary>
/// Reddot管理器
/// </summary>
public class RedDotMgr : Singleton<RedDotMgr>
{
    //逻辑中会检查的数据池
    private Dictionary<eRedDotLogic, bool> mBoolList;
    //检查的具体逻辑
    private Dictionary<eRedDotLogic, RedDotAgent> mReddotAgents;

    public RedDotMgr()
        : base()
    {
        mBoolList = new Dictionary<eRedDotLogic, bool>();
        mReddotAgents = new Dictionary<eRedDotLogic, RedDotAgent>();
    }

    /// <summary>
    ///添加运营数据
    /// </summary>
    public void AddReddotAgent(RedDotAgent agent)
    {
        // A second agent for a logic that is already registered is ignored; the first keeps
        // getting updates until it is removed.
        if (!mReddotAgents.ContainsKey(agent.logic))
        {
            mReddotAgents.Add(agent.logic, agent);
        }
    }

    //移除运营数据
    public void RemoveReddotAgent(RedDotAgent agent)
    {
        // Removes only when the registered instance is this agent, so it cannot unregister a
        // different agent registered for the same logic.
        if (mReddotAgents.ContainsKey(agent.logic) && mReddotAgents[agent.logic] == agent)
        {
            mReddotAgents.Remove(agent.logic);
        }
    }
    //移除运营数据 
    public void RemoveReddotAgent(eRedDotLogic logic)
    {
        
    }

    public void CheckReddotLogic(eRedDotLogic logic)
    {
        // A logic value with no case here changes nothing, neither the stored flag nor any agent.
        switch (logic)
        {
            case eRedDotLogic.Bag_NewItem:
                // The bag dot shows while at least one new item exists.
                SetLogicValue(logic, GameClient.Instance.ItemMap.NewItemCount() > 0);
                break;
            case eRedDotLogic.Email_Red_Point:
                SetLogicValue(logic, GameClient.Instance.roleEmailPool.HaveNewMessge());
                break;
            case eRedDotLogic.Chat_New_Msg:
                SetLogicValue(logic, Singleton<ChatMgr>.Instance.HasNewMessage());
                break;
            case eRedDotLogic.NewSkill_RedPoint:
                SetLogicValue(logic, BattleSkillManager.Instance.CheckSkillRedPoint());
                break;
			case eRedDotLogic.LevelReward_RedPoint:
				SetLogicValue(logic, GameClient.Instance.HasLevelReward());
				break;
			case eRedDotLogic.MiJingReward_RedPoint:
				SetLogicValue(logic, GameClient.Instance.HasMiJingReward());
				break;
			case eRedDotLogic.TaskReward_RedPoint:
				SetLogicValue(logic, GameClient.Instance.HasTaskReward());
				break;
			case eRedDotLogic.AchievementReward_RedPoint:
				SetLogicValue(logic, GameClient.Instance.HasAchievementReward());
				break;
            case eRedDotLogic.TaskRewardOrAchievementReward_RedPoint:
                SetLogicValue(logic, GameClient.Instance.HasAchievementOrTaskReward());
                break;
            case eRedDotLogic.GloblinShop_RedPoint:
                SetLogicValue(logic, GameClient.Instance.NewGloblinGoods());
                break;
            case eRedDotLogic.Activity_New:
                SetLogicValue(logic, Singleton<ActivityMgr>.Instance.HasActivityReddot());
                break; 
            default:
                break;
        }
    }

    private void SetLogicValue(eRedDotLogic logic, bool value)
    {
        // The value is recorded even when no agent is registered yet.
        if (!mBoolList.ContainsKey(logic))
        {
            mBoolList.Add(logic, value);
        }
        else
        {
            mBoolList[logic] = value;
        }

        if (mReddotAgents.ContainsKey(logic))
        {
            mReddotAgents[logic].SetReddot(value);
        }
    }
}
