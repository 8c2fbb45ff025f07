/*
 * Shows a blacksmith popup in one of two modes: a plain text tip, or an upgrade confirmation that
 * may offer to keep an attribute for a diamond cost. ShowTips and ShowUpgradePopup each turn on
 * one panel and turn off the other. ShowUpgradePopup stores the caller's callback. Upgrade_Click
 * later passes it whether the keep option was both shown and ticked, then closes the window.
 */
using UnityEngine;

public class UIBlacksmithPopup : UIWindow
{
    public GameObject tipsPanel;
    public GameObject upgradePanel;
    public UILabel lab_tipsLabel;

    public GameObject btn_cancel;
    public GameObject btn_upgrade;
    public UILabel lab_Save_1;
    public GameObject save_2;
    public UIToggle saveToggle;
    public UILabel lab_saveAttr;
    public UILabel lab_consumeDiamond;

    /// <summary>
    /// Set again on every ShowUpgradePopup call, so only the most recent caller is notified.
    /// </summary>
    System.Action<bool> upgradeEvent;


    public override void BindComponent()
    {
        QUtil.FindTo(transform, "tipsPopup", ref tipsPanel);
        QUtil.FindTo<UILabel>(transform, "tipsPopup/Label", ref lab_tipsLabel);

        QUtil.FindTo(transform, "upgradePopup", ref upgradePanel);
        QUtil.FindTo(transform, "upgradePopup/btn_cancel", ref btn_cancel);
        QUtil.FindTo(transform, "upgradePopup/btn_upgrade", ref btn_upgrade);
        QUtil.FindTo<UILabel>(transform, "upgradePopup/save_1", ref lab_Save_1);
        QUtil.FindTo(transform, "upgradePopup/save_2", ref save_2);
        QUtil.FindTo<UILabel>(transform, "upgradePopup/Label", ref lab_saveAttr);
        QUtil.FindTo<UILabel>(transform, "upgradePopup/save_2/Label", ref lab_consumeDiamond);
        // The toggle sits on save_2 itself.
        saveToggle = save_2.GetComponent<UIToggle>();
    }

    protected override void OnInit()
    {
        GameButton.Get(btn_cancel).onClick = Close_Click;
        // Clicking the window's own root object also closes it, so a click outside the buttons
        // dismisses the popup.
        GameButton.Get(gameObject, false, true).onClick = Close_Click;
    }

    public void ShowTips(string tips)
    {
        tipsPanel.SetActive(true);
        upgradePanel.SetActive(false);
        lab_tipsLabel.text = tips;
    }

    public void ShowUpgradePopup(string attrStr, bool isCanSave, int saveDiamond, System.Action<bool> clickEvent)
    {
        tipsPanel.SetActive(false);
        upgradePanel.SetActive(true);
        // The keep-attribute toggle needs VIP level 5 or higher and isCanSave. Below VIP 5 the
        // label shows "saveAttribute2" whatever isCanSave is, so save_2 stays hidden and the
        // callback can only get false.
        if (GameClient.Instance.m_UserData.n_vip >= 5)
        {
            if (isCanSave)
            {
                lab_Save_1.gameObject.SetActive(false);
                save_2.SetActive(true);
                lab_consumeDiamond.text = saveDiamond.ToString();
            }
            else
            {
                GameUIExtend.TextLocalize(lab_Save_1, "saveAttribute3");
                lab_Save_1.gameObject.SetActive(true);
                save_2.SetActive(false);
            }
            
        }
        else
        {            
            GameUIExtend.TextLocalize(lab_Save_1, "saveAttribute2");
            lab_Save_1.gameObject.SetActive(true);
            save_2.SetActive(false);
        }
        lab_saveAttr.text = attrStr;

        upgradeEvent = clickEvent;
        GameButton.Get(btn_upgrade).onClick = Upgrade_Click;
    }

    eClickResult Close_Click(GameButton gb)
    {
        Close(true);
        return eClickResult.None;
    }

    eClickResult Upgrade_Click(GameButton gb)
    {
        if (upgradeEvent != null)
        {
            // Checking activeSelf means a toggle left ticked from an earlier opening is ignored
            // when save_2 is hidden in this one.
            upgradeEvent(save_2.activeSelf && saveToggle.value);
        }
        Close(true);
        return eClickResult.None;
    }
}
