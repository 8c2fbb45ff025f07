 /*
  * Fills a grid with one item per activity that is already open, attaching a red dot to items
  * whose activity reports one and removing it otherwise. The list is rebuilt whenever the window
  * opens and whenever a sign-in or activity response arrives.
  */
 using UnityEngine;
using System;
using System.Collections.Generic;
using DG.Tweening;

public class UIActivity : UIWindow
{
    public GameObject pfb_item;
    public UIGrid grid;
    public GameObject btn_close;

    public override void BindComponent()
    {
        QUtil.FindTo(transform, "Prefabs/ActivityItem", ref pfb_item);
        QUtil.FindTo<UIGrid>(transform, "panel/Scroll View/grid", ref grid);
        QUtil.FindTo(transform, "panel/btn_close", ref btn_close);
    }

    #region override
    protected override void OnInit()
    {
        GameButton.Get(btn_close).onClick = Close_Click;
        // Both responses reuse OnOpenWindow, so the grid is rebuilt from current ActivityMgr data
        // on either.
        ListeningNotify(eNotifyMessage.S2C_Signin_Response, OnOpenWindow, false);
        ListeningNotify(eNotifyMessage.S2C_ActivityResponse, OnOpenWindow, false);
    }

    public override void OnOpenWindow(object data)
    {
        List<ActivityTableTD> result = Singleton<ActivityMgr>.Instance.GetActivitysAlreadyOpen();
        QUtil.AddChilds<ActivityItem>(grid, pfb_item, result.Count, delegate (ActivityItem item, int index)
        {
            // Item and dot state both come from result at the same index.
            item.Init(result[index]);
            bool bol = Singleton<ActivityMgr>.Instance.GetActivityIsReddot(result[index].Id);
            if (bol)
            {
                // Setting or removing the dot on every rebuild keeps each item's dot in step with
                // the current state.
                GameUIExtend.AttachReddot(item.transform,new Vector3(313f,67f,0));
            }
            else
            {
                GameUIExtend.RemoveReddot(item.transform, false);
            }
        });
    }
    
    #endregion

    #region click
    private eClickResult Close_Click(GameButton gb)
    {
        Close(true);
        return eClickResult.None;
    }
    #endregion
}
