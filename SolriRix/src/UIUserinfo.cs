/*
 * Shows a player info panel. Each time it opens, it fills six labels with the player's name,
 * localized job, level, player id, last server id and VIP level. Its VIP button opens the VIP
 * window as a popup, and its close button closes this window.
 */
using UnityEngine;

public class UIUserinfo : UIWindow
{

    public GameObject btn_close;
    public GameObject btn_vip;

    public UILabel[] lab_infos;

    public override void BindComponent()
    {
        // Labels come from the first six children of Container/infos in child order, which is the
        // order OnOpenWindow fills them.
        lab_infos = new UILabel[6];
        Transform con = transform.Find("Container/infos");
        for (int i = 0; i < lab_infos.Length; ++i)
        {
            lab_infos[i] = con.GetChild(i).GetComponent<UILabel>();
        }

        QUtil.FindTo(transform, "Container/btn_close", ref btn_close);
        QUtil.FindTo(transform, "Container/btn_vip", ref btn_vip);
    }

    protected override void OnInit()
    {
        GameButton.Get(btn_close).onClick = Close_Click;
        GameButton.Get(btn_vip).onClick = Vip_Click;
    }

    public override void OnOpenWindow(object data)
    {
        UserData dat = GameClient.Instance.m_UserData;

        lab_infos[0].text = GameCenter.LocalizeManager.GetFormat("userinfo_format", dat.s_Name);
        // Job text is looked up by the key job_ plus the job number, for example job_2, and then
        // passed through userinfo_format.
        lab_infos[1].text = GameCenter.LocalizeManager.GetFormat("userinfo_format", GameCenter.LocalizeManager.Get(string.Concat("job_", dat.n_Job.ToString())));
        lab_infos[2].text = GameCenter.LocalizeManager.GetFormat("userinfo_lvlFormat{0}", dat.CurLevel.ToString());
        lab_infos[3].text = GameCenter.LocalizeManager.GetFormat("userinfo_format", GameClient.Instance.m_NowPlayerId);
        lab_infos[4].text = GameCenter.LocalizeManager.GetFormat("userinfo_serverFormat{0}", GameClient.Instance.serverLastIndex.id.ToString());
        lab_infos[5].text = GameCenter.LocalizeManager.GetFormat("userinfo_vipFormat{0}", dat.n_vip.ToString());
    }

    private eClickResult Vip_Click(GameButton gb)
    {
        GameCenter.WindowManager.OpenWindow("UIVip", GameUIProxy.eUILayer.Popup);
        return eClickResult.None;
    }

    private eClickResult Close_Click(GameButton gb)
    {
        Close(true);
        return eClickResult.None;
    }

}
