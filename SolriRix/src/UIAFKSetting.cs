using System.Collections.Generic;
using S1;
using UnityEngine;

/// <summary>
/// Auto-battle setting, opened by UIBattleBar's btn_AFKSetting: whether the auto fight casts skills,
/// and which item qualities are sold. It shows GameClient's setting and sends AFKSetting on save.
/// </summary>
public class UIAFKSetting : UIWindow
{
    public UIToggle tog_useSkill;
    /// <summary>One toggle a quality, White to Orange: index i is quality i + 1.</summary>
    public UIToggle[] tog_sellQualities;
    public GameObject btn_save;
    public GameObject btn_close;

    public override void BindComponent()
    {
        QUtil.FindTo<UIToggle>(transform, "Container/tog_useSkill", ref tog_useSkill);
        tog_sellQualities = new UIToggle[(int)eItemQuality.Orange];
        for (int i = 0; i < tog_sellQualities.Length; i++)
        {
            QUtil.FindTo<UIToggle>(transform, "Container/sell/tog_quality" + (i + 1), ref tog_sellQualities[i]);
        }
        QUtil.FindTo(transform, "Container/btn_save", ref btn_save);
        QUtil.FindTo(transform, "Container/btn_close", ref btn_close);
    }

    protected override void OnInit()
    {
        GameButton.Get(btn_save).onClick = Save_Click;
        GameButton.Get(btn_close).onClick = Close_Click;
    }

    public override void OnOpenWindow(object data)
    {
        SCPlayerAutoBattle setting = GameClient.Instance.AFKSetting;
        tog_useSkill.value = setting.useSkill;
        for (int i = 0; i < tog_sellQualities.Length; i++)
        {
            int quality = i + 1;
            tog_sellQualities[i].value = setting.sellItems.Exists(item => item.key == quality && item.value);
        }
    }

    private eClickResult Save_Click(GameButton gb)
    {
        List<KIVBStruct> sellItems = new List<KIVBStruct>();
        for (int i = 0; i < tog_sellQualities.Length; i++)
        {
            sellItems.Add(new KIVBStruct { key = i + 1, value = tog_sellQualities[i].value });
        }
        MessagesSend.AFKSetting(tog_useSkill.value, sellItems);
        Close();
        return eClickResult.None;
    }

    private eClickResult Close_Click(GameButton gb)
    {
        Close();
        return eClickResult.None;
    }
}
