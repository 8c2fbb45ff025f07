/*
 * Drives a step-challenge panel built on a fixed row of five CorpsRewardTableItem boxes and a
 * reward grid. Init must run once before Show: it wires the reset and box click handlers, draws
 * each box open or closed from the received list, and collects the grid's CorpsRewardItem
 * children. Show, also reached through ServerBackRefresh, redraws the boxes, the reset button, the
 * boss and challenge area, and the current step's rewards. It reads these from
 * GameClient.roleCorpsInfo and BattlefiledData.CorpsCheck, where step IDs start at 1.
 * StartCountDown runs a self-restarting coroutine that wobbles boxes whose step is passed but not
 * yet claimed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CorpsView : MonoBehaviour, IInitUI, IBindComponent, IChildWindow
{
    public UILabel corpsStepNameLabel;

    public UILabel corpsStepTitleLabel;

    public UILabel corpsBossExplainLabel;

    public GameObject corpsCheckStateFlag;

    public UIGrid corpsRewardGrid;

    public GameObject btn_CorpsChallengeEnter;

    public UILabel corpsChallengeEnterLabel;

    public GameObject btn_ResetCorps;

    public GameObject bossInfo;

    /// <summary>
    /// 存储挑战五个宝箱按钮
    /// </summary>
    public CorpsRewardTableItem[] stepRewadArray = new CorpsRewardTableItem[5];

    /// <summary>
    /// Filled in Init from the reward grid's children in child order; Show writes up to three of
    /// them.
    /// </summary>
    private List<CorpsRewardItem> corpsRewardList = new List<CorpsRewardItem>();

    /// <summary>
    /// 是否第一次胜利
    /// </summary>
    private bool Is_FirstWin;

    /// <summary>
    /// 记录boxopen状态
    /// </summary>
    private string s_BoxName = "jtrq_jl_";


    /// <summary>
    /// 用来判定删除list
    /// </summary>
    private Dictionary<int, bool> b_WaitToNextTweenList = new Dictionary<int, bool>();

    //记录上下摆动
    private bool is_Rotation;


    /// <summary>
    /// 控件绑定
    /// </summary>
    public void BindComponent()
    {
        QUtil.FindTo<UILabel>(this.transform, "RewardExplain/Label", ref corpsStepNameLabel);

        QUtil.FindTo<UILabel>(this.transform, "ViewShow/NowBattleLabel", ref corpsStepTitleLabel);

        QUtil.FindTo<UILabel>(this.transform, "Boss/ExplainLabel", ref corpsBossExplainLabel);

        QUtil.FindTo(this.transform, "StateFlag", ref corpsCheckStateFlag);

        QUtil.FindTo(this.transform, "Btn_ChallengeEnter", ref btn_CorpsChallengeEnter);

        QUtil.FindTo<UILabel>(this.transform, "Btn_ChallengeEnter/Label", ref corpsChallengeEnterLabel);

        QUtil.FindTo(this.transform, "Boss", ref bossInfo);

        QUtil.FindTo(this.transform, "Btn_ResetCorps", ref btn_ResetCorps);

        for (int i = 1; i <= 5; i++)
        {
            QUtil.FindTo<CorpsRewardTableItem>(this.transform, "CorpsGrid/CorpsRewardTableItem" + i, ref stepRewadArray[i - 1]);
        }

        QUtil.FindTo<UIGrid>(this.transform, "RewardGrid", ref corpsRewardGrid);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        GameButton.Get(btn_ResetCorps.gameObject).onClick = Click_ResetCorps;

        Dictionary<int, CorpsCheckData> checkData = BattlefiledData.Instance.CorpsCheck;

        S1.SCPlayerLegionInvasion corpsData = GameClient.Instance.roleCorpsInfo;

        this.Is_FirstWin = GameClient.Instance.first_CorpsExpeditionIsWin;

        // Each box gets its 1-based index before InitItem, because InitItem compares that index
        // with the passed count.
        for (int i = 0; i < this.stepRewadArray.Length; i++)
        {
            stepRewadArray[i].SetData(i + 1);

            GameButton.Get(stepRewadArray[i].gameObject).onClick = Click_GetReward;

            string s_BoxName = string.Empty;

            if (corpsData.received.Contains(i + 1))
            {
                s_BoxName = this.s_BoxName + "open" + (i + 1);

                // The collider set here is provisional: InitItem turns it off again for any step
                // beyond the passed count.
                stepRewadArray[i].gameObject.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                s_BoxName = this.s_BoxName + "close" + (i + 1);

                stepRewadArray[i].gameObject.GetComponent<BoxCollider>().enabled = true;
            }

            // CorpsCheck must hold the keys 1 to 5 for this lookup.
            stepRewadArray[i].InitItem(s_BoxName, checkData[i + 1].CheckName, corpsData.pass.Count);

            // Dictionary.Add throws on a repeated key, so Init can run only once per instance.
            b_WaitToNextTweenList.Add(i, false);
        }

        // Every child is added in grid order, and Show fills the entries in that same order.
        for (int i = 0; i < corpsRewardGrid.transform.childCount; i++)
        {
            GameObject item = corpsRewardGrid.transform.GetChild(i).gameObject;

            CorpsRewardItem data = item.GetComponent<CorpsRewardItem>();

            corpsRewardList.Add(data);
        }
    }


    /// <summary>
    /// 伸缩上下摆动开启
    /// </summary>
    public void StartCountDown()
    {
        // Stopping by name first keeps a single chain of the self-restarting coroutine running;
        // the stop matches only because both calls use the string form.
        this.StopCoroutine("WaitToNextTween");

        this.StartCoroutine("WaitToNextTween");
    }


    /// <summary>
    /// 计算当前时间和上次重置地图时间差
    /// </summary>
    /// <param name="l_CountTime"></param>
    public bool CountResetButtonShow(long l_CountTime)
    {
        // The stored timestamp is converted and compared with local time; Show enables the reset
        // button when this returns true.
        System.DateTime dataTime = QUtils.TimeConvert.ConvertTimestamp(l_CountTime);

        System.DateTime dataTimeNow = System.DateTime.Now;

        return QUtils.TimeConvert.MoreThanOneDay(dataTime, dataTimeNow);
    }

    /// <summary>
    /// 服务器返回刷新
    /// </summary>
    /// <param name="obj"></param>
    public void ServerBackRefresh(object obj)
    {
        Show();
    }


    /// <summary>
    /// 数据刷新
    /// </summary>
    public void Show()
    {
        Dictionary<int, CorpsCheckData> checkData = BattlefiledData.Instance.CorpsCheck;

        S1.SCPlayerLegionInvasion corpsData = GameClient.Instance.roleCorpsInfo;

        BoxShow();

        // The reset button is clickable and white only when more than a day has passed since
        // lastResetTime; otherwise it is gray and disabled.
        if (CountResetButtonShow(corpsData.lastResetTime))
        {
            btn_ResetCorps.GetComponent<BoxCollider>().enabled = true;

            btn_ResetCorps.transform.Find("Background").GetComponent<UISprite>().color = Color.white;
        }
        else
        {
            btn_ResetCorps.GetComponent<BoxCollider>().enabled = false;

            btn_ResetCorps.transform.Find("Background").GetComponent<UISprite>().color = Color.gray;
        }

        //如果不为空说明有打过了
        int i_Index = 1;

        // Once every step is passed, the last step's boss text is shown, the challenge button and
        // boss panel are hidden, and the state flag appears.
        if (corpsData.pass.Count >= checkData.Count)
        {
            corpsBossExplainLabel.text = checkData[corpsData.pass.Count].BossExplain;

            btn_CorpsChallengeEnter.gameObject.SetActive(false);

            bossInfo.gameObject.SetActive(false);

            corpsCheckStateFlag.gameObject.SetActive(true);

            // The TweenScale check keeps the scale-in from being added twice, because Is_FirstWin
            // is not updated here. The flag starts at five times its size and animates for 0.3 s.
            if (corpsCheckStateFlag.GetComponent<TweenScale>() == null && !Is_FirstWin)
            {

                GameClient.Instance.first_CorpsExpeditionIsWin = true;

                TweenScale t_Scale = corpsCheckStateFlag.AddComponent<TweenScale>();

                t_Scale.from = new Vector3(5f, 5f, 5f);

                t_Scale.duration = 0.3f;

                t_Scale.PlayForward();
            }

        }
        else
        {
            // Otherwise the next unpassed step, at passed count + 1, supplies the boss text.
            corpsBossExplainLabel.text = checkData[corpsData.pass.Count + 1].BossExplain;

            bossInfo.gameObject.SetActive(true);

            btn_CorpsChallengeEnter.gameObject.SetActive(true);

            corpsChallengeEnterLabel.text = BaseUI.GetLocalizeText("expeditionCorpsEnter");

            corpsCheckStateFlag.gameObject.SetActive(false);
        }

        // i_Index picks the step used for the titles and rewards: 0 passed gives 1, 3 of 5 passed
        // gives 4, and 5 of 5 passed gives 5.
        if (corpsData.pass.Count != 0)
        {
            if (corpsData.pass.Count < checkData.Count)
            {
                i_Index = corpsData.pass.Count + 1;
            }
            else
            {
                i_Index = corpsData.pass.Count;
            }
        }

        corpsStepTitleLabel.text = checkData[i_Index].CheckName;

        corpsStepNameLabel.text = checkData[i_Index].CheckName;

        //奖励如果不为空则取奖励
        CorpsCheckData data = checkData[i_Index];

        int i = 0;

        // At most three rewards are written, since the loop breaks after filling index 2.
        // corpsRewardList therefore needs as many entries as rewards shown, and slots past the
        // dictionary's count keep their earlier data.
        foreach (var item in data.dic_Reward)
        {

            ItemDataBase baseData = Singleton<ItemMgr>.Instance.GetBaseData(item.Key);

            corpsRewardList[i].InitItem(baseData, item.Value);

            if (i == 2)
            {
                break;
            }

            i++;
        }
    }

    /// <summary>
    /// 点击重置试炼之地
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    public eClickResult Click_ResetCorps(GameButton go)
    {
        S1.SCPlayerLegionInvasion corpsData = GameClient.Instance.roleCorpsInfo;

        // If more steps are passed than rewards claimed, for example 3 passed and 2 claimed, a tip
        // is shown instead of sending the reset.
        if (corpsData.pass.Count > corpsData.received.Count)
        {
            GameCenter.TipsPool.ShowTips(BaseUI.GetLocalizeText("expeditionRewardTips"), true);
        }
        else
        {
            MessagesSend.ResetCorps();
        }

        return eClickResult.None;
    }

    /// <summary>
    /// 宝箱显示
    /// </summary>
    public void BoxShow()
    {

        Dictionary<int, CorpsCheckData> checkData = BattlefiledData.Instance.CorpsCheck;

        S1.SCPlayerLegionInvasion corpsData = GameClient.Instance.roleCorpsInfo;

        for (int i = 0; i < this.stepRewadArray.Length; i++)
        {
            string s_BoxName = string.Empty;

            if (corpsData.received.Contains(i + 1))
            {
                s_BoxName = this.s_BoxName + "open" + (i + 1);

                stepRewadArray[i].gameObject.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                s_BoxName = this.s_BoxName + "close" + (i + 1);

                stepRewadArray[i].gameObject.GetComponent<BoxCollider>().enabled = true;
            }

            stepRewadArray[i].InitItem(s_BoxName, checkData[i + 1].CheckName, corpsData.pass.Count);
        }
    }

    /// <summary>
    /// 上下摆动
    /// </summary>
    /// <returns></returns>
    public IEnumerator WaitToNextTween()
    {
        // Each run flips the phase, waits half a second, updates every box's tween and then starts
        // itself again, so it repeats until it is stopped.
        if (is_Rotation)
        {
            is_Rotation = false;
        }
        else
        {
            is_Rotation = true;
        }


        yield return new WaitForSeconds(0.5f);

        S1.SCPlayerLegionInvasion corpsData = GameClient.Instance.roleCorpsInfo;

        for (int i = 0; i < stepRewadArray.Length; i++)
        {
            //判定是先打进去有没有领取奖励
            if (corpsData.pass.Contains(i + 1) && !corpsData.received.Contains(i + 1))
            {
                // Passed but unclaimed boxes alternate between two settings. In the wobble phase
                // the tween ping-pongs to 25 degrees on z over 0.1 s after a 0.5 s delay; in the
                // rest phase it is reset and played once toward zero. The two branches below apply
                // the same settings to a new or an existing component.
                TweenRotation t_Rotation;

                if (stepRewadArray[i].rewardIcon.gameObject.GetComponent<TweenRotation>() == null)
                {
                    t_Rotation = stepRewadArray[i].rewardIcon.gameObject.AddComponent<TweenRotation>();
                    if (is_Rotation)
                    {
                        t_Rotation.to = new Vector3(0, 0, 25);

                        t_Rotation.duration = 0.1f;

                        t_Rotation.style = UITweener.Style.PingPong;

                        t_Rotation.delay = 0.5f;
                    }
                    else
                    {

                        t_Rotation.style = UITweener.Style.Once;

                        t_Rotation.to = new Vector3(0, 0, 0);

                        t_Rotation.enabled = false;

                        t_Rotation.ResetToBeginning();

                        t_Rotation.PlayForward();

                    }
                }
                else
                {
                    t_Rotation = stepRewadArray[i].rewardIcon.gameObject.GetComponent<TweenRotation>();

                    if (is_Rotation)
                    {
                        t_Rotation.to = new Vector3(0, 0, 25);

                        t_Rotation.duration = 0.1f;

                        t_Rotation.style = UITweener.Style.PingPong;

                        t_Rotation.delay = 0.5f;
                    }
                    else
                    {

                        t_Rotation.style = UITweener.Style.Once;

                        t_Rotation.to = new Vector3(0, 0, 0);

                        t_Rotation.enabled = false;

                        t_Rotation.ResetToBeginning();

                        t_Rotation.PlayForward();

                    }
                }
            }
            else
            {
                // All other boxes are always played once toward zero rotation, so a box stops
                // wobbling once its reward is claimed.
                TweenRotation t_Rotation;

                if (stepRewadArray[i].rewardIcon.gameObject.GetComponent<TweenRotation>() == null)
                {
                    t_Rotation = stepRewadArray[i].rewardIcon.gameObject.AddComponent<TweenRotation>();
                }
                else
                {
                    t_Rotation = stepRewadArray[i].rewardIcon.gameObject.GetComponent<TweenRotation>();
                }

                t_Rotation.style = UITweener.Style.Once;

                t_Rotation.to = new Vector3(0, 0, 0);

                t_Rotation.enabled = false;

                t_Rotation.ResetToBeginning();

                t_Rotation.PlayForward();

            }
        }

        // Restarting by name keeps the StopCoroutine call in StartCountDown able to end the chain.
        this.StartCoroutine("WaitToNextTween");

    }

    /// <summary>
    /// 领取奖励
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    public eClickResult Click_GetReward(GameButton go)
    {
        // The clicked button's CorpsRewardTableItem supplies the 1-based step index that is sent
        // with the claim request.
        CorpsRewardTableItem item = go.GetComponent<CorpsRewardTableItem>();

        MessagesSend.ReceiveCorpsStageRewards(item.GetIndex());

        return eClickResult.None;
    }
}
