/*
 * Drives one slot of the role-selection list in one of three layouts: an existing role, an empty
 * create slot, or a role awaiting deletion. SetData stores the server's SCPlayerData and picks
 * Info or Delete from delTime, while SetCreateLayout picks Create. SetState then toggles the child
 * objects and rebinds the click handlers, which send login, delete, recover or create requests
 * using the stored data. In the Delete layout a one-second UnityTimer counts down to the deletion
 * time, and when it runs out the slot asks the server for the role list again.
 */
using System;
using SolriRix.Timer;
using QUtils;
using S1;
using UnityEngine;

/// <summary>
/// 单个角色信息
/// </summary>
public class SelectRoleItem : MonoBehaviour, IItem<SCPlayerData>, IBindComponent
{
    // 创建角色
    public GameObject g_IsCreateRole;
    // 已有角色
    public GameObject g_IsSelectRole;

    public UISprite roleIcon;


    public UILabel roleName;

    // 游戏时间
    public UILabel gameTime;
    // 等级
    public UILabel roleLevel;
    // 删除倒计时时间
    public UILabel roleDeleteTime;
    // 是否删除角色布局
    public GameObject isDelete;

    // 服务器数据
    SCPlayerData saveData;

    #region  删除恢复
    public GameObject g_BtnDestroyRole;
    public UISprite sp_BtnDestroyImg;
    public UILabel lab_BtnDestroyTxt;
    TimeSpan ts_DeleteTime;
    #endregion

    #region  删除倒计时
    // 倒计时
    private Countdown m_coundown;
    // 计时器
    private UnityTimer timer;
    #endregion

    // 数据里的玩家id
    string i_PlayerId = string.Empty;

    // 状态
    enum ItemState
    {
        // 有角色
        Info,
        // 创建角色
        Create,
        // 有角色已删除
        Delete,
    }

    public void BindComponent()
    {
        QUtil.FindTo(this.transform, "create", ref this.g_IsCreateRole);
        QUtil.FindTo(this.transform, "role", ref this.g_IsSelectRole);
        QUtil.FindTo<UISprite>(this.transform, "role/head", ref roleIcon);
        QUtil.FindTo<UILabel>(this.transform, "role/lab_name", ref roleName);
        QUtil.FindTo<UILabel>(this.transform, "role/lab_time", ref gameTime);
        QUtil.FindTo<UILabel>(this.transform, "role/lab_lvl", ref roleLevel);

        QUtil.FindTo(this.transform, "btn_delete", ref g_BtnDestroyRole);
        QUtil.FindTo<UISprite>(this.transform, "btn_delete", ref sp_BtnDestroyImg);
        QUtil.FindTo<UILabel>(this.transform, "btn_delete/Label", ref lab_BtnDestroyTxt);
        QUtil.FindTo(this.transform, "delete", ref this.isDelete);
        QUtil.FindTo<UILabel>(this.transform, "delete/deleteTime", ref this.roleDeleteTime);
    }

    /// <summary>
    /// saveData must be set before SetState, since the Info and Delete branches and every later
    /// click read it.
    /// </summary>
    public void SetData(SCPlayerData data)
    {
        saveData = data;
        i_PlayerId = data.id;
        // Any positive delTime is treated as a pending deletion.
        if (data.delTime > 0)
            SetState(ItemState.Delete);
        else
            SetState(ItemState.Info);
    }

    /// <summary>
    /// 创建角色
    /// </summary>
    public void SetCreateLayout()
    {
        SetState(ItemState.Create);
    }

    void SetState(ItemState state)
    {
        switch (state)
        {
            case ItemState.Info:
                InitRoleInfo(saveData);
                g_IsCreateRole.SetActive(false);
                g_IsSelectRole.SetActive(true);
                isDelete.SetActive(false);
                g_BtnDestroyRole.SetActive(true);
                sp_BtnDestroyImg.spriteName = "ui_common_03";
                lab_BtnDestroyTxt.TextLocalize("delete");
                // Only the Info branch binds the whole slot to SelectRole_Click. The Delete branch
                // leaves that handler as it was and rebinds just the button to a recover prompt.
                GameButton.Get(gameObject).onClick = SelectRole_Click;
                GameButton.Get(g_BtnDestroyRole).onClick = DeleteRole_Click;
                break;
            case ItemState.Create:
                g_IsCreateRole.SetActive(true);
                g_IsSelectRole.SetActive(false);
                isDelete.SetActive(false);
                g_BtnDestroyRole.SetActive(false);
                GameButton.Get(gameObject).onClick = CreateRole_Click;
                break;
            case ItemState.Delete:
                InitRoleInfo(saveData);
                g_IsCreateRole.SetActive(false);
                g_IsSelectRole.SetActive(true);
                isDelete.SetActive(true);
                g_BtnDestroyRole.SetActive(true);
                sp_BtnDestroyImg.spriteName = "ui_common_44";
                lab_BtnDestroyTxt.TextLocalize("restore");
                GameButton.Get(g_BtnDestroyRole).onClick = (GameButton gb) =>{
                    GameCenter.ShowPopup(GameCenter.LocalizeManager.Get("tipsCancelDeleteRole"), CancelDeleteRoleTipsBack);
                    return eClickResult.None;
                };
                // The countdown restarts from delTime each time the Delete layout is applied.
                StartDeleteCountdown(saveData.delTime);
                break;
        }
    }

    eClickResult DeleteRole_Click(GameButton gb)
    {
        GameCenter.ShowPopup(GameCenter.LocalizeManager.Get("tipsEnterDeleteRole"), DeleteRoleTipsBack);
        return eClickResult.None;
    }

    void DeleteRoleTipsBack(object obj)
    {
        MessagesSend.DeleteRole(saveData.id);
    }

    eClickResult CreateRole_Click(GameButton gb)
    {
        // At most three roles are allowed: the create window opens only while fewer than three
        // exist, otherwise a tip is shown.
        if (GameClient.Instance.PlayerRoleArray.datas.Count < 3)
        {
            GameCenter.WindowManager.CloseWindow("UISelectRole",false);
            GameCenter.WindowManager.OpenWindow("UICreateRole", GameUIProxy.eUILayer.Normal);
        }
        else
        {
            GameCenter.TipsPool.ShowTips(GameCenter.LocalizeManager.Get("roleLimitTips"), true);
        }
        return eClickResult.None;
    }

    /// <summary>
    /// 点击某个角色按钮
    /// </summary>
    /// <returns></returns>
    eClickResult SelectRole_Click(GameButton gb)
    {
        // The check is repeated here so a click on a role pending deletion offers recovery rather
        // than logging in.
        if (saveData.delTime > 0)
        {
            GameCenter.ShowPopup(GameCenter.LocalizeManager.Get("tipsCancelDeleteRole"), CancelDeleteRoleTipsBack);
        }
        else
        {
            MessagesSend.PlayerLogin(saveData.id);
        }
        return eClickResult.None;
    }

    // 点击取消删除按钮
    void CancelDeleteRoleTipsBack(object obj)
    {
        MessagesSend.RequestPlayerRecover(saveData.id);
    }



    /// <summary>
    /// 初始化
    /// </summary>
    void InitRoleInfo(SCPlayerData data)
    {
        roleName.text = data.name;
        roleLevel.text = string.Format("Lv.{0}", data.level);
        var format = GameCenter.LocalizeManager.Get("rolePlayTime");
        // Roles without an entry in playerGameTimeList show TransTime(0). Otherwise the stored
        // time is divided by 1000 and truncated to int before formatting.
        if (GameClient.Instance.playerGameTimeList.ContainsKey(data.id))
            gameTime.text = format + MethodTools.TransTime((int)(GameClient.Instance.playerGameTimeList[data.id].time / 1000));
        else
            gameTime.text = format + MethodTools.TransTime(0);

    }

    /// <summary>
    /// 开始倒计时
    /// </summary>
    void StartDeleteCountdown(long deleteTime)
    {
        DateTime serverTime = TimeConvert.ConvertTimestamp(GameClient.Instance.ServerTime);//服务器当前时间
        DateTime deleteDate = TimeConvert.ConvertTimestamp(deleteTime);//角色删除时间
        // Remaining time is the deletion moment minus the server's current time, both converted
        // from timestamps, so the local clock plays no part.
        TimeSpan ts = deleteDate - serverTime;
        Debugger.Log(serverTime);
        Debugger.Log(deleteDate);
        Debugger.Log(ts);

        m_coundown = new Countdown(ts, false);
        isDelete.gameObject.SetActive(true);
        roleDeleteTime.text = "还剩" + m_coundown.ToString() + "删除角色";

        // The timer is created only when none exists and is then started. StopCountdown nulls it,
        // so the next start builds a fresh one.
        if (timer == null)
        {
            timer = new UnityTimer(1.0f, () =>
            {
                Callback();
            }, true);
        }
        timer.Start();
    }

    private void Callback()
    {
        // Each tick lowers the countdown. When it is done, the slot requests the role list for the
        // last-used server and stops, and the refreshed data decides the new layout.
        m_coundown.Decrement();
        if (m_coundown.ToString() != string.Empty)
        {
            roleDeleteTime.text = "还剩" + m_coundown.ToString() + "删除角色";
        }
        if (m_coundown.IsDone)
        {
            //通知服务器获取角色列表
            MessagesSend.PlayerList(GameClient.Instance.serverLastIndex.id.ToString());
            //停止计时
            StopCountdown();
        }
    }

    void OnEnable()
    {
        // Because OnDisable nulls the timer, re-enabling after a disable finds no timer and does
        // nothing. The countdown only restarts when SetData runs again.
        if (timer != null)
            if (saveData.delTime > 0)
            {
                timer.Start();
            }
            else
            {
                StopCountdown();
            }
    }

    void OnDisable()
    {
        StopCountdown();
    }

    /// <summary>
    /// 停止倒计时
    /// </summary>
    void StopCountdown()
    {
        if (timer != null)
        {
            timer.Stop();
            timer = null;
        }
        // Clearing m_coundown as well leaves no countdown behind once the timer stops.
        m_coundown = null;
    }
}
