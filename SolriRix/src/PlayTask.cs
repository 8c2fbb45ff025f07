/*
 * Turns daily-task and achievement table rows into TaskData objects and indexes them by row Id in
 * two dictionaries, which the PlayerTask singleton constructor builds once. Both TaskData
 * constructors copy the same columns and parse the same reward format, so tasks of either kind
 * look the same to callers.
 */
using UnityEngine;
using System.Collections.Generic;

public class TaskData
{
    public int id;
    public string taskName = string.Empty;
    public string taskExplain = string.Empty;
    public int pathFunction;
    public int taskType;
    public int parm1;
    public List<int> rewardId = new List<int>();
    public List<int> rewardCount = new List<int>();
    public int goldCount;
    public int diamondsCount;

    public TaskData(DailyTaskTD td)
    {
        id = td.Id;
        taskName = td.Name;
        taskExplain = td.Description;
        pathFunction = td.PathFunction;
        taskType = td.Type;
        parm1 = td.Value;
        goldCount = td.Gold;
        diamondsCount = td.Diamond;

        string str = td.Items;
        // Items holds comma-separated id:count pairs, so "5:2,7:1" gives rewardId [5,7] and
        // rewardCount [2,1]; the two lists stay aligned by index, and an empty string leaves both
        // empty.
        if (str != string.Empty)
        {
            string[] rewards = str.Split(',');
            for (int i = 0; i < rewards.Length; i++)
            {
                // A pair without ':' fails on item[1], and a non-numeric part makes int.Parse
                // throw.
                string[] item = rewards[i].Split(':');
                rewardId.Add(int.Parse(item[0]));
                rewardCount.Add(int.Parse(item[1]));
            }
        }
    }

    public TaskData(AchievementTD td)
    {
        id = td.Id;
        taskName = td.Name;
        taskExplain = td.Description;
        pathFunction = td.PathFunction;
        taskType = td.Type;
        parm1 = td.Value;
        goldCount = td.Gold;
        diamondsCount = td.Diamond;

        string str = td.Items;
        if (str != string.Empty)
        {
            string[] rewards = str.Split(',');
            for (int i = 0; i < rewards.Length; i++)
            {
                string[] item = rewards[i].Split(':');
                rewardId.Add(int.Parse(item[0]));
                rewardCount.Add(int.Parse(item[1]));
            }
        }
    }
}

public class PlayerTask : Singleton<PlayerTask>
{
    public Dictionary<int, TaskData> dic_DailyTask;
    public Dictionary<int, TaskData> dic_AchievementTask;

    public PlayerTask()
    {
        LoadDailyTask();
        LoadAchievementTask();
    }


    /// <summary>
    /// Public, so calling it again replaces the dictionary with a fresh one built from the table.
    /// </summary>
    public void LoadDailyTask()
    {
        List<DailyTaskTD> listTd = TableManager.Singleton.GetTable<DailyTaskTD>(eTableNames.DailyTask);

        dic_DailyTask = new Dictionary<int, TaskData>();
        for (int i = 0; i < listTd.Count; i++)
        {
            TaskData data = new TaskData(listTd[i]);
            // A duplicate row Id makes Dictionary.Add throw ArgumentException, which aborts the
            // load.
            dic_DailyTask.Add(data.id, data);
        }
    }


    public void LoadAchievementTask()
    {
        List<AchievementTD> listTd = TableManager.Singleton.GetTable<AchievementTD>(eTableNames.Achievement);

        dic_AchievementTask = new Dictionary<int, TaskData>();
        for (int i = 0; i < listTd.Count; i++)
        {
            TaskData data = new TaskData(listTd[i]);
            dic_AchievementTask.Add(data.id, data);
        }
    }
}
