/*
 * Shows an arena rank change: the open data is read as SCArenaReward, and its old ranking, new
 * ranking and diamond amount fill three labels. The OK button closes the window with Close(false).
 */
using UnityEngine;

public class UIArenaRewardPopup : UIWindow
{
    public UILabel lab_oldRank;
    public UILabel lab_newRank;
    public UILabel lab_rewardCount;
    public GameObject btn_Ok;


    public override void BindComponent()
    {
        QUtil.FindTo<UILabel>(transform, "oldRank", ref lab_oldRank);
        QUtil.FindTo<UILabel>(transform, "newRank", ref lab_newRank);
        QUtil.FindTo<UILabel>(transform, "lab_rewardCount", ref lab_rewardCount);
        QUtil.FindTo(transform, "btn_ok", ref btn_Ok);
    }

    protected override void OnInit()
    {
        GameButton.Get(btn_Ok).onClick = Ok_Click;
    }

    public override void OnOpenWindow(object data = null)
    {
        base.OnOpenWindow(data);

        // UIArena.RankChangePop opens this window with the notification payload.
        S1.SCArenaReward reward = data as S1.SCArenaReward;

        lab_oldRank.text = reward.oldRanking.ToString();
        lab_newRank.text = reward.newRanking.ToString();
        lab_rewardCount.text = reward.diamond.ToString();
    }

    private eClickResult Ok_Click(GameButton gb)
    {
        Close(false);
        return eClickResult.None;
    }
}
