/*
 * Client-side cache of server task messages: daily tasks and achievement statuses keyed by id, and
 * achievement progress records keyed by type. Each Add method inserts or overwrites, so the latest
 * message for a key wins. GetAchievementTypeCount reads some types straight from live player state
 * and the rest from the cached type records.
 */
using S1;
using System.Collections.Generic;

/// <summary>
/// 任务缓存
/// </summary>
public class TaskPool
{
    /// <summary>
    /// 每日任务
    /// </summary>
    public Dictionary<int, SCPlayerTask> taskList = new Dictionary<int, SCPlayerTask>();

    /// <summary>
    /// 成就任务类型（记录库）
    /// </summary>
    public Dictionary<int, SCPlayerAchievement> achievementTypeList = new Dictionary<int, SCPlayerAchievement>();

    /// <summary>
    /// 成就任务
    /// </summary>
    public Dictionary<int, SCPlayerAchievementStatus> achievementList = new Dictionary<int, SCPlayerAchievementStatus>();

    /// <summary>
    /// Insert or overwrite: a later message for the same id replaces the earlier one.
    /// </summary>
    public void AddTask(SCPlayerTask pBody)
    {
        if (!taskList.ContainsKey(pBody.id))
        {
            taskList.Add(pBody.id, pBody);
        }
        else
        {
            taskList[pBody.id] = pBody;
        }
    }

    /// <summary>
    /// Keyed by type rather than id, so each achievement type keeps one record.
    /// </summary>
    public void AddAchievementType (SCPlayerAchievement pBody)
    {
        if (!achievementTypeList.ContainsKey(pBody.type))
        {
            achievementTypeList.Add(pBody.type, pBody);
        }
        else
        {
            achievementTypeList[pBody.type] = pBody;
        }
    }

    public void AddAchievement(SCPlayerAchievementStatus pBody)
    {
        if (!achievementList.ContainsKey(pBody.id))
        {
            achievementList.Add(pBody.id, pBody);
        }
        else
        {
            achievementList[pBody.id] = pBody;
        }

        if (pBody.finished)
        {
            TaskData data = Singleton<PlayerTask>.Instance.dic_AchievementTask[pBody.id];
        }
    }

    //任务完成
    public bool TaskComplete()
    {
        // Returns true as soon as any daily task has Finished status.
        foreach (var item in taskList)
        {
            if (item.Value.status == TaskStatus.Finished)
            {
                return true;
            }
        }
        foreach (var item in achievementList)
        {
            if (!item.Value.finished)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 取得成就任务某种任务的成就值
    /// </summary>
    public int GetAchievementTypeCount(int type)
    {
        int count = 0;
        // Types 2, 3, 6 and 16 ignore achievementTypeList; every other type reads the cached
        // value, or 0 if none has arrived.
        switch (type)
        {
            case 2:
                count = GameClient.Instance.m_UserData.CurLevel;
                break;
            case 3:
                count = GameClient.Instance.m_UserData.n_curMaxMapID;
                break;
            case 6:
                count = GameClient.Instance.Equip.GetAllInstensifyLevel();
                break;
            case 16:
                // Counts stage entries with at least 3 stars; stars of 3, 2 and 3 give 2.
                int cleanCount = 0;
                foreach (KeyValuePair<int, SCPlayerStageData> item in GameClient.Instance.checkDataList)
                {
                    if (item.Value.star >= 3)
                    {
                        cleanCount++;
                    }
                }
                count = cleanCount;
                break;
            default:
                if (achievementTypeList.ContainsKey(type))
                {
                    count = achievementTypeList[type].value;
                }
                break;
        }
        return count;
    }
}
