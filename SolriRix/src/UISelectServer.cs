/*
 * Drives the server picker, which groups servers ten per tab: tabs go in the left grid and the
 * servers of the chosen tab in the right grid. serverList is read by 1-based keys, so tab t, row r
 * maps to key t*10+r+1. Picking a tab records clickTableIndex and rebuilds the right list. Picking
 * a right row writes the chosen server into GameClient.Instance, sends C2C_Refresh_Server and
 * returns to the login window. ClickRightItem and RefreshRightServerItem both depend on
 * clickTableIndex, which is set by the last tab change or by InitSelectServerView.
 */
using UnityEngine;
using System.Collections.Generic;
using S1;

/// <summary>
/// 选服界面
/// </summary>
public class UISelectServer : UIWindow
{
    public GameObject btn_back;//返回按钮
    public UIGrid leftItemGrid;
    public UIGrid rightItemGrid;
    public GameObject btn_OldServer;//上次登录的服务器按钮
    public UILabel titleLabel;//左上方的服务器名称
    public RadioButton rb_LeftList;//左边列表的RadioButton
    public RadioButton rb_RightList;//右边列表的RadioButton

    public GameObject leftPrefab;
    public GameObject rightPrefab;

    /// <summary>
    /// 0-based tab index: server keys 1 to 10 are tab 0 and keys 11 to 20 are tab 1.
    /// </summary>
    private int clickTableIndex;//玩家在左边列表点击的标签

    public override void BindComponent()
    {

        QUtil.FindTo(transform, "btn_back", ref btn_back);
        QUtil.FindTo<UIGrid>(transform, "panel/leftList/Scroll View/Grid", ref leftItemGrid);
        QUtil.FindTo<UIGrid>(transform, "panel/rightList/Scroll View/Grid", ref rightItemGrid);
        QUtil.FindTo(transform, "panel/btn_oldServer", ref btn_OldServer);
        QUtil.FindTo<UILabel>(transform, "panel/btn_oldServer/Label", ref titleLabel);
        rb_LeftList = leftItemGrid.GetComponent<RadioButton>();
        rb_RightList = rightItemGrid.GetComponent<RadioButton>();
        QUtil.FindTo(transform, "Prefabs/leftItem", ref leftPrefab);
        QUtil.FindTo(transform, "Prefabs/selectItem", ref rightPrefab);

        
    }

    protected override void OnInit()
    {
        GameButton.Get(btn_back).onClick = Back_Click;
        GameButton.Get(btn_OldServer).onClick = ClickOldServer;

        //左边列表的回调函数
        rb_LeftList.OnChange = LeftList_Change;
        //右边列表的回调函数
        rb_RightList.OnChange = RightList_Change;

        // Builds the tabs at init; OnOpenWindow rebuilds them on each opening.
        InitSelectServerView(null);

    }

    public override void OnOpenWindow(object data)
    {
        // Titles the last-server button by looking up the last id as a key in serverList.
        titleLabel.text = GameClient.Instance.serverList[GameClient.Instance.serverLastIndex.id].name;

        InitSelectServerView(null);
    }

    /// <summary>
    /// 返回按钮点击事件
    /// </summary>
    /// <param name="gb"></param>
    /// <returns></returns>
    private eClickResult Back_Click(GameButton gb)
    {
        Close(false);
        GameCenter.WindowManager.OpenWindow("UILogin", GameUIProxy.eUILayer.Normal);
        return eClickResult.None;
    }

    /// <summary>
    /// 左列表改变
    /// </summary>
    /// <param name="index"></param>
    /// <param name="gb"></param>
    private void LeftList_Change(int index, GameButton gb)
    {
        clickTableIndex = index;
        //如果是读取的是上次登录的那一组则刷新右列
        if (clickTableIndex == (GameClient.Instance.serverLastIndex.id - 1) / 10)
        {
            RefreshRightServerItem();
        }
        else
        {
            RefreshRightServerItem(true);
        }
    }

    /// <summary>
    /// 右列表改变
    /// </summary>
    /// <param name="index"></param>
    /// <param name="gb"></param>
    private void RightList_Change(int index, GameButton gb)
    {
    }

    /// <summary>
    /// 右边列表的item点击事件
    /// </summary>
    /// <returns></returns>
    private eClickResult ClickRightItem(GameButton go)
    {
        int index = 0;
        // Recovers the row from the sibling whose name matches, relying on the "Item"+i names set
        // in RefreshRightServerItem. With duplicate names the last match wins, and with no match
        // the row stays 0.
        for(int i = 0; i < go.transform.parent.childCount; i++)
        {
            if (go.transform.parent.GetChild(i).name == go.name)
                index = i;
        }

        // Tab 2, row 4 gives key 2*10+4+1 = 25.
        int selectIndex = clickTableIndex * 10 + index + 1;

        //点击的时候缓存资源
        GameClient.Instance.GameServer = GameClient.Instance.serverList[selectIndex].id.ToString();
        GameClient.Instance.ServerPath = GameClient.Instance.serverList[selectIndex].url;

        // Storing the key makes its tab and row the ones restored the next time the window opens.
        GameClient.Instance.serverLastIndex.id = selectIndex;
        
        NotifySystem.Send(eNotifyMessage.C2C_Refresh_Server, GameClient.Instance.GameServer);//刷新选择列表

        Debug.Log("服务器选择为:   " + selectIndex);

        Back_Click(null);
        return eClickResult.None;
    }

    /// <summary>
    /// 点击上次服务器按钮
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    private eClickResult ClickOldServer(GameButton go)
    {
        // Reuses the stored last id as the server string without reading serverList again.
        GameClient.Instance.GameServer = GameClient.Instance.serverLastIndex.id.ToString();
        NotifySystem.Send(eNotifyMessage.C2C_Refresh_Server, GameClient.Instance.GameServer);

        Back_Click(null);
        return eClickResult.None;
    }

    /// <summary>
    /// 更新右边的列表
    /// </summary>
    public void RefreshRightServerItem(bool b_IsChange=false)
    {
        Dictionary<int, SCServerList> serverList = GameClient.Instance.serverList;
        int serverNum = 0;
        // Full tabs get ten rows. With 23 servers, tabs 0 and 1 get 10 rows, tab 2 gets 23-20 = 3,
        // and a tab past the end gets 0 through Mathf.Max.
        if (0 < serverList.Count - (clickTableIndex + 1) * 10)
        {
            serverNum = 10;
        }
        else
        {
            serverNum = Mathf.Max(0, serverList.Count - clickTableIndex * 10);
        }

        //判断是否有角色的服务器
        string[] s_HaveServerRoleArray = PlayerPrefs.GetString("ServerHaveRoleIndex"+ GameClient.Instance.GameAccount).Split(',');
        rightItemGrid.AddChilds<ServerRangeSelectItem>(rightPrefab, serverNum, (item, i) =>
        {
            int serverIndex = clickTableIndex * 10 + i + 1;
            item.SetData(GameClient.Instance.serverList[serverIndex].name);
            item.name = "Item" + i;
            GameButton.Get(item.gameObject).onClick = ClickRightItem;

            // The stored value is read as comma-terminated keys: "3,7," splits into 3, 7 and an
            // empty tail, so only the first Length-1 pieces are compared. An empty string gives a
            // single piece, and the marker is hidden.
            if (s_HaveServerRoleArray.Length-1 != 0)
            {
                for(int j = 0; j < s_HaveServerRoleArray.Length-1; j++)
                {
                    if (s_HaveServerRoleArray[j] == serverIndex.ToString())
                    {
                        item.isHaveRole.SetActive(true);
                        break;
                    }
                    else
                    {
                        item.isHaveRole.SetActive(false);
                    }
                }                
            }
            else
            {
                item.isHaveRole.SetActive(false);
            }

            // The part after the first underscore is read as a row count. With 6, rows 1 to 6 read
            // 拥挤 and rows 7 onward read 爆满. int.Parse throws if that part isn't numeric.
            if (PlayerPrefs.HasKey("ServerMaxCountIndex"))
            {
                string serMaxCount = PlayerPrefs.GetString("ServerMaxCountIndex").Split('_')[1];
                Debug.Log(serMaxCount);

                if (int.Parse(serMaxCount) < i + 1)
                {
                    item.isFullFlagLabel.text = "爆满";
                }
                else
                {
                    item.isFullFlagLabel.text = "拥挤";
                }
            }
        });
        
        int lable_index = 0;
        if (GameClient.Instance.serverLastIndex.id != 0)
        {
            // The id's place in its tab (1 to 10) picks the row, and Resets below subtracts one to
            // make it 0-based. An id of 0 falls back to the first row.
            lable_index = (GameClient.Instance.serverLastIndex.id - 1) % 10 + 1;
            
        }
        else
            lable_index = 1;

        // A change to a tab other than the last-used one starts at the first row; otherwise the
        // last-used row is restored.
        if (b_IsChange)
        {
            rb_RightList.Resets(0);
        }
        else
        {
            rb_RightList.Resets(lable_index - 1);
        }

    }

    //根据服务器个数创建相应的列表
    public void InitSelectServerView(object p_Obj)
    {
        Dictionary<int, SCServerList> serverList = GameClient.Instance.serverList;
        int serveNum = 0;
        // Rounds the tab count up: 20 servers make 2 tabs and 23 make 3.
        if (serverList.Count % 10 == 0)
        {
            serveNum = serverList.Count / 10;
        }
        else
        {
            serveNum = serverList.Count / 10 + 1;
        }

        leftItemGrid.AddChilds<ServerRangeTableItem>(leftPrefab, serveNum, (item, i) =>
        {
            item.SetData(i);
        });

        // Once a server has been chosen, the window opens on the tab that holds the last-used id;
        // otherwise it opens on tab 0.
        if (GameClient.Instance.GameServer != string.Empty)
            clickTableIndex = (GameClient.Instance.serverLastIndex.id - 1) / 10;
        else
            clickTableIndex = 0;
        rb_LeftList.Resets(clickTableIndex);
    }
}
