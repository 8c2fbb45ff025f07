/*
 * Spawns the monsters of each battle round wave by wave and decides when to move on. BattleSystem
 * supplies the current round and its wave list, and n_curWaveCount picks the wave. Init, or a
 * Restart Create timer, raises b_WaveBegin, and the next Update schedules that wave's spawns as
 * timers. Update then advances waves by time or by kills. Once every monster of the round is dead,
 * it either ends the battle as a win or reports the round and schedules the next one.
 * ResetBarracks stops pending timers, destroys spawned monsters and then this object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MonsterBarracks : MonoBehaviour
{
    #region 数据
    private float f_lastCreateTime;
    private int n_curWaveCount;
    private bool b_WaveBegin;
    public bool b_isChangingRound;
    /// <summary>
    /// Indexes straight into the round's wave list, so n_curWaveCount must stay below maxWaveCount.
    /// </summary>
    private RoundDesc.WaveData curWaveData
    {
        get
        {
            return BattleSystem.Instance.RoundsDesc[BattleSystem.Instance.CurRoundCount].list_WaveData[n_curWaveCount];
        }
    }
    private int maxWaveCount
    {
        get
        {
            return BattleSystem.Instance.RoundsDesc[BattleSystem.Instance.CurRoundCount].list_WaveData.Count;
        }
    }
    private int n_Way;
    private int n_curWaveCreateMonsterCount;
    private int n_curWaveKilledMonsterCount;
    /// <summary>
    /// Sum of MonsterCount over all waves of the current round. It is compared with
    /// n_curRoundKilledMonsterCount to end the round.
    /// </summary>
    private int n_curRoundAllMonsterCount;
    private int n_curRoundKilledMonsterCount;
    public int CurRoundKilledMonsterCount { get { return n_curRoundKilledMonsterCount; } }
    private List<BattleActor> list_CreatedMonsters = new List<BattleActor>();

    public List<BattleActor> CreatedMonsters
    {
        get { return list_CreatedMonsters; }
    }
    private List<DropProp> list_AllDropProp = new List<DropProp>();
    public List<Timer> list_CreateMonsterTimer = new List<Timer>();
    #endregion

    #region 方法
    public void AddDropProp(DropProp _prop)
    {
        list_AllDropProp.Add(_prop);
    }

    /// <summary>
    /// Started from GoToNextRound. The 1.5 second wait runs in scaled time. Entries destroyed
    /// meanwhile compare equal to null under Unity's overloaded operator and are skipped.
    /// </summary>
    public IEnumerator CollectAllDropProp()
    {
        //积压的宝箱过一会手动吸收
        yield return new WaitForSeconds(1.5f);

        for (int i = 0; i < list_AllDropProp.Count;i++ )
        {
            if (list_AllDropProp[i] != null)
            {
                list_AllDropProp[i].Collect(null);
            }
        }
        list_AllDropProp.Clear();
    }
    /// <summary>
    /// Only raises the counters that WaveChange and Update compare with the wave and round totals.
    /// </summary>
    public void AddDeathMonster(BattleActor monster)
    {
        n_curWaveKilledMonsterCount++;
        n_curRoundKilledMonsterCount++;
    }

    public void Init()
    {
        enabled = true;
        StartCreate(null);
    }

    private void StartCreate(object obj)
    {
        b_WaveBegin = true;
        // Recomputed each time a wave starts, although the total covers the whole round.
        GetCurRoundMonsterCount();
    }

    private void GetCurRoundMonsterCount()
    {
        int n_allCount = 0;
        for (int i = 0; i < maxWaveCount;i++ )
        {
            n_allCount += BattleSystem.Instance.CurRoundDesc.list_WaveData[i].MonsterCount;
        }
        n_curRoundAllMonsterCount = n_allCount;
    }


    public void Update()
    {
        if (BattleSystem.Instance.GameState == GameState.Running)
        {
            if (b_WaveBegin)
            {
                b_WaveBegin = false;
                //创建本波怪物
                CreateMonster(curWaveData.MonsterCount, curWaveData.MonsterID);
            }

            // Skipped while a round change is pending, so the kill check cannot call GoToNextRound
            // twice.
            if (!b_isChangingRound)
            {
                // The last wave never changes; the round ends only through the kill total.
                if (n_curWaveCount < maxWaveCount - 1)
                {
                    WaveChange();
                }
                if (n_curRoundKilledMonsterCount >= n_curRoundAllMonsterCount)
                {
                    GoToNextRound();
                }
            }
        }
    }

    /// <summary>
    /// 波次更替
    /// </summary>
    private void WaveChange()
    {
        // ReplaceType 1 moves on after ReplaceTime seconds, and the named timer prevents
        // scheduling it twice. ReplaceType 2 moves on once this wave's kills reach its
        // MonsterCount. Any other value never moves on.
        if (curWaveData.ReplaceType == 1)
        {
            if (TimerManager.Instance.GetTimer("Go To Next Wave") == null)
            {
                TimerManager.Instance.SetTimer(curWaveData.ReplaceTime, GoToNextWave, null, "Go To Next Wave");
            }
        }
        else if (curWaveData.ReplaceType == 2)
        {
            if (n_curWaveKilledMonsterCount >= curWaveData.MonsterCount)
            {
                GoToNextWave(null);
            }
        }
    }

    private void GoToNextWave(object obj)
    {
        Timer t = TimerManager.Instance.GetTimer("Go To Next Wave");
        if (t != null) t.Stop();
        // Clears the spawn delay and per-wave counters before the next wave; the round kill total
        // carries over.
        f_lastCreateTime = 0;
        n_curWaveCreateMonsterCount = 0;
        n_curWaveKilledMonsterCount = 0;

        if (n_curWaveCount < maxWaveCount - 1)
        {
            n_curWaveCount++;
            ReStartCreate();
        }
    }

    private void GoToNextRound()
    {
        // While the player is dead the round does not advance, even if every monster is dead.
        if (!BattleActorMgr.Instance.ActorPlayer.Alive)
        {
            return;
        }

        StartCoroutine(CollectAllDropProp());

        if (Battle_Win())
        {
            return;
        }
        MessagesSend.RoundEnd(BattleSystem.Instance.CurMapDataModel.ID, BattleSystem.Instance.CurRoundDesc.Id, BattleSystem.Instance.PauseTime,n_curRoundKilledMonsterCount);
        BattleSystem.Instance.CurRoundCount++;
        b_isChangingRound = true;
        TimerManager.Instance.SetTimer(3, BattleSystem.Instance.MoveToNext, null, "Move To Next Round");
    }

    public void CleanKillCount()
    {
        n_curWaveCount = 0;
        n_curRoundKilledMonsterCount = 0;
        f_lastCreateTime = 0;
        n_curWaveCreateMonsterCount = 0;
        n_curWaveKilledMonsterCount = 0;
    }

    /// <summary>
    /// 战斗胜利
    /// </summary>
    private bool Battle_Win()
    {
        // The last round index is MaxRoundCount - 1. With 3 rounds, clearing round 2 wins the
        // battle instead of advancing.
        if (BattleSystem.Instance.CurRoundCount == BattleSystem.Instance.MaxRoundCount - 1)
        {
            StartCoroutine(BattleSystem.Instance.PlayWinAnimAndOpenResult(false));
            n_Way = 0;
            BattleSystem.Instance.GameState = GameState.End;
            return true;
        }
        return false;
    }

    public void ReStartCreate()
    {
        n_Way = 0;
        TimerManager.Instance.SetTimer(curWaveData.WaveInterval, StartCreate, null, "Restart Create");
    }

    /// <summary>
    /// 创建怪物
    /// </summary>
    private void CreateMonster(int waveMonsterCount, int MonsterID)
    {
        // Schedules all spawns of the wave up front by recursion, one timer per monster, each
        // delayed by the running total f_lastCreateTime. Example: gaps of 0.5 to 1.5 and 3
        // monsters give delays of 0, then about 0.8, then about 1.9.
        if (n_curWaveCreateMonsterCount == waveMonsterCount)//该波次创建完成
        {//结束
            return;
        }
        n_curWaveCreateMonsterCount++;
        list_CreateMonsterTimer.Add(TimerManager.Instance.SetTimer(f_lastCreateTime, ImpCreate, MonsterID, "Create Monster"));

        float _settingCreateTime = curWaveData.CreateIntervalMin;
        // A maximum of 0 becomes 0.1, so the random gap falls between CreateIntervalMin and 0.1.
        float _randomMaxInteval = curWaveData.CreateIntervalMax == 0 ? 0.1f : curWaveData.CreateIntervalMax;
        float _realCreateTimes = Random.Range(_settingCreateTime, _randomMaxInteval);

        f_lastCreateTime += _realCreateTimes;

        CreateMonster(waveMonsterCount, MonsterID);//递归
    }

    /// <summary>
    /// 实际创建
    /// </summary>
    private void ImpCreate(object obj)
    {
        int MonsterID = (int)obj;
        BattleActor act = BattleActorMgr.Instance.CreateMonsterByID(MonsterID, BattleSystem.Instance.CurMapDataModel.LevelMin, BattleSystem.Instance.CurMapDataModel.LevelMax);
        // Places the monster 7.65 units to the player's right. n_Way cycles through three z
        // offsets from GlobalClass.arr_MonsterPoints.
        act.transform.position = BattleActorMgr.Instance.ActorPlayer.transform.position + Vector3.right * 7.65f + GlobalClass.arr_MonsterPoints[n_Way++ % 3] * Vector3.forward;//将会有怪物的三个点
        act.transform.SetEulerAnglesY(180 - 270);
        MonsterActorController monsterController = act.gameObject.AddComponent<MonsterActorController>();
        monsterController.SetTransition(Transition.ThinkEnd);//直接攻击
        list_CreatedMonsters.Add(act);
    }

    
    public void ResetBarracks()
    {
        StopCoroutine(BattleSystem.Instance.PlayWinAnimAndOpenResult(false));
        Timer tempTimer = null;
        tempTimer = TimerManager.Instance.GetTimer("Go To Next Wave");
        if (tempTimer != null)
        {
            tempTimer.Stop();
        }

        tempTimer = TimerManager.Instance.GetTimer("Move To Next Round");
        if (tempTimer != null)
        {
            tempTimer.Stop();
        }
        
    
        ClearCreateMonsterTimers();
        ClearAllMonsters();

        Destroy(gameObject);
    }

    /// <summary>
    /// Stops and recycles every spawn timer, including ones that have already fired.
    /// </summary>
    private void ClearCreateMonsterTimers()
    {
        for (int i = 0; i < list_CreateMonsterTimer.Count; i++)
        {
            list_CreateMonsterTimer[i].Stop();
            TimerManager.Instance.RecycleTimer(list_CreateMonsterTimer[i]);
        }
        list_CreateMonsterTimer.Clear();
    }
    private void ClearAllMonsters()
    {
        for (int i = 0; i < list_CreatedMonsters.Count; i++)
        {
            Destroy(list_CreatedMonsters[i].gameObject);
        }
        list_CreatedMonsters.Clear();
    }
    #endregion
}
