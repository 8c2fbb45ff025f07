/*
 * Shows the player's mailbox: a list built from the role email pool, plus two detail panels, one
 * for mail with gold, diamond or item attachments and one for plain text. Opening the window hides
 * both panels and rebuilds the list. Clicking a row stores its mail in selectEmail and opens the
 * matching panel, and the receive and delete buttons then send requests for that mail id. The list
 * and the reward grid reuse their existing children and instantiate prefabs only when more rows
 * are needed, hiding any extras. Every new-mail notification rebuilds the list, including the one
 * this window raises itself after marking a mail read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using ProtoBuf;
using S1;

public class UIEmail : UIWindow
{

    public GameObject rewardView;    //有奖励的详情界面
    public GameObject normalView;    //没有奖励的界面
    public GameObject noneInfo;     //没有邮件的界面

    public GameObject buttonExplainReceive;
    public GameObject buttonExplainDelete;

    public GameObject rewardViewShadow;  //有奖励界面关闭时的黑幕
    public GameObject deleteViewShadow;   //没有奖励界面关闭时的黑幕

    public GameObject btn_Close;     //关闭按钮
    public GameObject btn_DeleteAll;   //全部删除按钮
    public GameObject btn_ReceiveAll;    //全部领取按钮
    public GameObject btn_ReceiveItem;   //领取按钮
    public GameObject btn_Delete;      //删除按钮

    public GameObject have_DragArrow;  //可拖动箭头

    public UILabel rewardViewTitle;
    public UILabel rewardViewExplain;
    public UILabel rewardSendName;
    public UILabel normalViewTitle;
    public UILabel normalViewExplain;

    public UIScrollView scrollView;
    public UIScrollView rewardScrollView;
    public UIGrid itemGrid;
    public UIGrid rewardItemGrid;
    public GameObject itemPrefab;
    public GameObject iconItemPrefab;

    /// <summary>
    /// Components of the list rows, in the same order as itemGrid's children; InitEmail treats
    /// entry i as child i, so a row is appended here exactly when it is instantiated under the
    /// grid.
    /// </summary>
    private List<EmailItem> EmailArray = new List<EmailItem>();

    /// <summary>
    /// Mail behind the row last clicked; null until Click_Item runs, and read by Click_Receive and
    /// Click_Delete.
    /// </summary>
    public SCPlayerMail selectEmail;


    /// <summary>
    /// Resolves children by path relative to this window; the grids, labels and prefab templates
    /// found here are what the rest of the class draws into.
    /// </summary>
    public override void BindComponent()
    {
        QUtil.FindTo(transform, "RewardView", ref rewardView);
        QUtil.FindTo(transform, "NormalView", ref normalView);
        QUtil.FindTo(transform, "NoneInfo", ref noneInfo);

        QUtil.FindTo(transform, "Explain/DeleteLabel", ref buttonExplainDelete);
        QUtil.FindTo(transform, "Explain/ReceiveLabel", ref buttonExplainReceive);

        QUtil.FindTo(transform, "RewardView/mask", ref rewardViewShadow);
        QUtil.FindTo(transform, "NormalView/mask", ref deleteViewShadow);

        QUtil.FindTo(transform, "Btn_Close", ref btn_Close);
        QUtil.FindTo(transform, "Btn_DeleteAll", ref btn_DeleteAll);
        QUtil.FindTo(transform, "Btn_ReceiveAll", ref btn_ReceiveAll);
        QUtil.FindTo(transform, "RewardView/Btn_Receive", ref btn_ReceiveItem);
        QUtil.FindTo(transform, "NormalView/Btn_Delete", ref btn_Delete);

        QUtil.FindTo(transform, "RewardView/Arrow", ref have_DragArrow);

        QUtil.FindTo<UIScrollView>(transform, "Scroll View", ref scrollView);
        QUtil.FindTo<UIScrollView>(transform, "RewardView/Scroll View", ref rewardScrollView);

        QUtil.FindTo<UIGrid>(transform, "Scroll View/EmailGrid", ref itemGrid);
        QUtil.FindTo<UIGrid>(transform, "RewardView/Scroll View/ItemGrid", ref rewardItemGrid);
        QUtil.FindTo<UILabel>(transform, "RewardView/TitleLabel", ref rewardViewTitle);
        QUtil.FindTo<UILabel>(transform, "RewardView/ExplainLabel", ref rewardViewExplain);
        QUtil.FindTo<UILabel>(transform, "RewardView/SendName", ref rewardSendName);
        QUtil.FindTo<UILabel>(transform, "NormalView/TitleLabel", ref normalViewTitle);
        QUtil.FindTo<UILabel>(transform, "NormalView/ExplainLabel", ref normalViewExplain);

        // Templates cloned by NGUITools.AddChild for list rows and reward icons.
        QUtil.FindTo(transform, "Prefabs/EmailItem", ref itemPrefab);
        QUtil.FindTo(transform, "Prefabs/GameIcon", ref iconItemPrefab);
    }

    /// <summary>
    /// Hooks the handlers with +=, so they add to any handler already on a button. Delete
    /// notifications go to OpenWindow and new-mail notifications to NewEmailRefresh, so the list
    /// redraws after server changes.
    /// </summary>
    protected override void OnInit()
    {

        GameButton.Get(btn_Close).onClick += Click_Close;
        // Each panel's mask acts as the close button for that panel.
        GameButton.Get(deleteViewShadow, false, true).onClick += Click_NormalClose;
        GameButton.Get(rewardViewShadow, false, true).onClick += Click_RewardClose;

        GameButton.Get(btn_DeleteAll).onClick += Click_DeleteAll;
        GameButton.Get(btn_ReceiveAll).onClick += Click_ReceiveAll;

        GameButton.Get(btn_Delete).onClick += Click_Delete;
        GameButton.Get(btn_ReceiveItem).onClick += Click_Receive;

        ListeningNotify(eNotifyMessage.S2C_Del_Email, OpenWindow, false);
        ListeningNotify(eNotifyMessage.S2C_New_Email, NewEmailRefresh, false);
    }

    /// <summary>
    /// Every open starts with both detail panels hidden, then rebuilds the list from the pool.
    /// </summary>
    public override void OnOpenWindow(object data)
    {
        InitView();
        Singleton<SoundMgr>.Instance.PlaySound(SoundMgr.eSoundType.OpenMail, false);
    }

    /// <summary>
    /// Notification handler; the data argument is ignored.
    /// </summary>
    public void NewEmailRefresh(object data)
    {
        // 初始化
        InitEmail();
    }

    /// <summary>
    /// Rebuilds the list from GetShowEmail, indexing it from 0 to Count-1, and enables or grays the
    /// two bulk buttons from the pool's flags.
    /// </summary>
    void InitEmail()
    {
        var dict = GameClient.Instance.roleEmailPool.GetShowEmail();
        int itemNum = dict.Count;
        // Rows still to be created; positive only when the pool holds more mails than the grid has
        // children. E.g. 7 mails and 4 rows gives 3, so rows 0-3 are refilled and rows 4-6
        // instantiated; 2 mails and 4 rows gives -2, so rows 2 and 3 are hidden.
        int goNum = itemNum - itemGrid.transform.childCount;
        if (dict.Count != 0)
        {
            noneInfo.gameObject.SetActive(false);
        }
        else
        {
            noneInfo.gameObject.SetActive(true);
        }

        // Delete-all is clickable only while the pool reports a deletable mail; otherwise its
        // collider is off and its background is grayed, with UISpriteGray added the first time it
        // is needed.
        if (GameClient.Instance.roleEmailPool.b_HaveDeleteEmail)
        {
            btn_DeleteAll.GetComponent<BoxCollider>().enabled = true;
            if (btn_DeleteAll.transform.Find("Background").GetComponent<UISpriteGray>() != null)
            {
                btn_DeleteAll.transform.Find("Background").GetComponent<UISpriteGray>().enabled = false;
            }
        }
        else
        {
            btn_DeleteAll.GetComponent<BoxCollider>().enabled = false;
            if (btn_DeleteAll.transform.Find("Background").GetComponent<UISpriteGray>() != null)
            {
                btn_DeleteAll.transform.Find("Background").GetComponent<UISpriteGray>().enabled = true;
            }
            else
            {
                btn_DeleteAll.transform.Find("Background").gameObject.AddComponent<UISpriteGray>();
            }
        }

        // Same enable-or-gray rule for receive-all, driven by b_HaveReceiveEmail.
        if (GameClient.Instance.roleEmailPool.b_HaveReceiveEmail)
        {
            btn_ReceiveAll.GetComponent<BoxCollider>().enabled = true;
            if (btn_ReceiveAll.transform.Find("Background").GetComponent<UISpriteGray>() != null)
            {
                btn_ReceiveAll.transform.Find("Background").GetComponent<UISpriteGray>().enabled = false;
            }
        }
        else
        {
            btn_ReceiveAll.GetComponent<BoxCollider>().enabled = false;
            if (btn_ReceiveAll.transform.Find("Background").GetComponent<UISpriteGray>() != null)
            {
                btn_ReceiveAll.transform.Find("Background").GetComponent<UISpriteGray>().enabled = true;
            }
            else
            {
                btn_ReceiveAll.transform.Find("Background").gameObject.AddComponent<UISpriteGray>();
            }
        }

        // 处理布局
        if (goNum > 0)
        {
            for (int i = 0; i < itemNum; i++)
            {
                if (i < itemGrid.transform.childCount)
                {
                    EmailArray[i].gameObject.SetActive(true);
                    // Reused rows get SetData and InitItem again so they show the mail now at
                    // index i.
                    EmailArray[i].SetData(i);
                    EmailArray[i].InitItem(dict[i]);
                }
                else
                {
                    GameObject home = NGUITools.AddChild(itemGrid.gameObject, itemPrefab);
                    EmailItem t = home.GetComponent<EmailItem>();
                    home.name = "EmailItem" + i;
                    // The click handler is attached only when a row is created, so a reused row
                    // keeps its single handler.
                    GameButton.Get(home, false, true).onClick += Click_Item;

                    t.SetData(i);
                    t.InitItem(dict[i]);

                    EmailArray.Add(t);
                }
            }
        }
        else
        {
            for (int i = 0; i < EmailArray.Count; i++)
            {
                if (i < dict.Count)
                {
                    EmailArray[i].gameObject.SetActive(true);
                    EmailArray[i].SetData(i);
                    EmailArray[i].InitItem(dict[i]);
                }
                else
                {
                    EmailArray[i].gameObject.SetActive(false);
                }
            }
        }

        // Lays the grid out again after rows were activated, hidden or added.
        itemGrid.Reposition();

    }

    void InitView()
    {
        rewardView.gameObject.SetActive(false);
        normalView.gameObject.SetActive(false);

        InitEmail();
    }

    /// <summary>
    /// Reads the mail behind the clicked row. Any nonzero gold, nonzero diamond or item attachment
    /// selects the reward panel; otherwise the plain panel is shown.
    /// </summary>
    eClickResult Click_Item(GameButton go)
    {
        selectEmail = go.GetComponent<EmailItem>().GetItemData();

        if (selectEmail.items.Count != 0 || selectEmail.diamond != 0 || selectEmail.gold != 0)
        {
            rewardView.gameObject.SetActive(true);
            normalView.gameObject.SetActive(false);
            ShowReceiveView(selectEmail);
        }
        else
        {
            rewardView.gameObject.SetActive(false);
            normalView.gameObject.SetActive(true);
            ShowNormalView(selectEmail);
        }

        // For an unread mail: tells the server, marks it read in the pool, then raises
        // S2C_New_Email, which this window's own listener turns into an InitEmail rebuild so the
        // rows and bulk buttons reflect the change.
        if (!selectEmail.isRead)
        {
            MessagesSend.EmailIsLook(selectEmail.id);

            GameClient.Instance.roleEmailPool.EmailIsLook(selectEmail.id);

            NotifySystem.Send(eNotifyMessage.S2C_New_Email, null);
        }

        return eClickResult.None;
    }

    /// <summary>
    /// Fills the reward panel with gold first, then diamonds, then each item, in grid slots 0 to
    /// n-1, reusing or creating icons as InitEmail does for rows.
    /// </summary>
    public void ShowReceiveView(SCPlayerMail pEmailItem)
    {
        // Counts the currency slots (0 to 2) placed before the items. haveGold is cleared once the
        // gold slot is filled, so the next currency slot takes diamonds.
        int rewardNum = 0;

        SCPlayerMail emailItem = pEmailItem;

        bool haveGold = false;
        bool haveDiamond = false;

        if (pEmailItem.gold != 0)
        {
            rewardNum++;
            haveGold = true;
        }

        if (pEmailItem.diamond != 0)
        {
            rewardNum++;
            haveDiamond = true;
        }

        // Example: gold 100, diamond 5 and 2 items give rewardNum 2 and 4 slots: slot 0 gold, slot
        // 1 diamonds, slots 2 and 3 items[0] and items[1]. With 3 existing children goNum is 1, so
        // one icon is instantiated.
        int goNum = emailItem.items.Count + rewardNum - rewardItemGrid.transform.childCount;

        // The drag arrow appears at 5 or more slots, e.g. 3 items plus gold and diamonds.
        if (emailItem.items.Count + rewardNum >= 5)
        {
            have_DragArrow.gameObject.SetActive(true);
        }
        else
        {
            have_DragArrow.gameObject.SetActive(false);
        }

        //处理布局
        if (goNum > 0)
        {
            for (int i = 0; i < emailItem.items.Count + rewardNum; i++)
            {
                if (i < rewardItemGrid.transform.childCount)
                {
                    rewardItemGrid.transform.GetChild(i).gameObject.SetActive(true);
                    if (i < rewardNum)
                    {
                        GameObject home = rewardItemGrid.transform.GetChild(i).gameObject;
                        GameIcon t = home.GetComponent<GameIcon>();

                        if (haveGold)
                        {
                            t.SetIcon(eIconType.gold, pEmailItem.gold);
                            t.SetName(BaseUI.GetLocalizeText("emailGlod"));
                            haveGold = false;
                        }
                        else if (haveDiamond)
                        {
                            t.SetIcon(eIconType.diamond, pEmailItem.diamond);
                            t.SetName(BaseUI.GetLocalizeText("emailDaimonds"));
                        }

                    }
                    else
                    {
                        GameObject home = rewardItemGrid.transform.GetChild(i).gameObject;
                        GameIcon t = home.GetComponent<GameIcon>();

                        // Item slots are offset by rewardNum. The item's key is looked up in
                        // ItemMgr and its value is passed to SetItem; an unknown key shows an
                        // empty icon.
                        ItemDataBase baseItemData = Singleton<ItemMgr>.Instance.GetBaseData(emailItem.items[i - rewardNum].key);

                        if (baseItemData != null)
                        {
                            GameUIExtend.SetItem(t, baseItemData, emailItem.items[i - rewardNum].value);
                            t.SetName(baseItemData.ItemName);
                        }
                        else
                        {
                            t.SetEmptyIcon();
                        }
                    }
                }
                else
                {
                    // Slots beyond the existing children are instantiated from the icon template
                    // and named by slot index.
                    GameObject home = NGUITools.AddChild(rewardItemGrid.gameObject, iconItemPrefab);
                    home.name = "GameIcon" + i;
                    GameIcon t = home.GetComponent<GameIcon>();

                    if (i < rewardNum)
                    {
                        if (haveGold)
                        {
                            t.SetIcon(eIconType.gold, pEmailItem.gold);
                            haveGold = false;
                            t.SetName(BaseUI.GetLocalizeText("emailGlod"));
                        }
                        else if (haveDiamond)
                        {
                            t.SetIcon(eIconType.diamond, pEmailItem.diamond);
                            t.SetName(BaseUI.GetLocalizeText("emailDaimonds"));
                        }
                    }
                    else
                    {
                        ItemDataBase baseItemData = Singleton<ItemMgr>.Instance.GetBaseData(emailItem.items[i - rewardNum].key);

                        if (baseItemData != null)
                        {
                            GameUIExtend.SetItem(t, baseItemData, emailItem.items[i - rewardNum].value);
                            t.SetName(baseItemData.ItemName);
                        }
                        else
                        {
                            t.SetEmptyIcon();
                        }
                    }


                }
            }
        }
        else
        {
            // Enough icons already exist: slots past the reward count are hidden.
            for (int i = 0; i < rewardItemGrid.transform.childCount; i++)
            {
                if (i < emailItem.items.Count + rewardNum)
                {
                    rewardItemGrid.transform.GetChild(i).gameObject.SetActive(true);
                    GameObject home = rewardItemGrid.transform.GetChild(i).gameObject;
                    GameIcon t = home.GetComponent<GameIcon>();

                    if (i < rewardNum)
                    {
                        if (haveGold)
                        {
                            t.SetIcon(eIconType.gold, pEmailItem.gold);
                            haveGold = false;
                            t.SetName(BaseUI.GetLocalizeText("emailGlod"));
                        }
                        else if (haveDiamond)
                        {
                            t.SetIcon(eIconType.diamond, pEmailItem.diamond);
                            t.SetName(BaseUI.GetLocalizeText("emailDaimonds"));
                        }

                    }
                    else
                    {
                        ItemDataBase baseItemData = Singleton<ItemMgr>.Instance.GetBaseData(emailItem.items[i - rewardNum].key);

                        if (baseItemData != null)
                        {
                            GameUIExtend.SetItem(t, baseItemData, emailItem.items[i - rewardNum].value);
                            t.SetName(baseItemData.ItemName);
                        }
                        else
                        {
                            t.SetEmptyIcon();
                        }
                    }
                }
                else
                {
                    rewardItemGrid.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        }

        // The truncated title is used only in the default branch. A title of 12 or more characters
        // keeps its first 12 and gets "..." appended, so a 15-character title shows 12 characters
        // plus the suffix.
        string title = emailItem.title;

        if (title.Length >= 12)
        {
            title = title.Substring(0, 12) + "...";
        }

        switch (emailItem.type)
        {
            // Arena daily reward mails take their title, body and signature from MailContent row
            // Id 1, with the mail's content inserted into the Describe format string.
            case MailType.ArenaDailyRewards:
                MailContentTD contentTD = TableManager.Singleton.GetTable<MailContentTD>(eTableNames.MailContent).Find(
                o =>
                {
                    if (o.Id == 1)
                    {
                        return true;
                    }
                    return false;
                });

                rewardViewTitle.text = contentTD.Title;
                rewardViewExplain.text = string.Format(contentTD.Describe, emailItem.content);
                rewardSendName.text = contentTD.Inscribe;
                break;    
            default:
                rewardViewTitle.text = title;
                rewardViewExplain.text = emailItem.content;
                // All other mails show their own title and content with a localized sender name.
                GameUIExtend.TextLocalize(rewardSendName, "emailSendName");
                break;
        }
 
        // Layout and scroll position are reset after filling, so the panel starts at the first
        // slot.
        rewardItemGrid.Reposition();
        rewardScrollView.ResetPosition();
    }

    /// <summary>
    /// The plain panel shows the full title, without the reward panel's 12-character truncation.
    /// </summary>
    public void ShowNormalView(SCPlayerMail pEmailItem)
    {
        normalViewTitle.text = pEmailItem.title;
        normalViewExplain.text = pEmailItem.content;
    }

    eClickResult Click_Close(GameButton go)
    {
        Close(false);

        return eClickResult.None;
    }

    /// <summary>
    /// The mask click closes only the plain panel; the list stays open.
    /// </summary>
    eClickResult Click_NormalClose(GameButton go)
    {
        normalView.gameObject.SetActive(false);

        return eClickResult.None;
    }

    eClickResult Click_RewardClose(GameButton go)
    {
        rewardView.gameObject.SetActive(false);

        return eClickResult.None;
    }

    /// <summary>
    /// Only the request is sent; nothing changes locally, so the list redraws only through the
    /// notifications it listens for.
    /// </summary>
    eClickResult Click_ReceiveAll(GameButton go)
    {
        MessagesSend.EmailReceiveAll();

        return eClickResult.None;
    }

    eClickResult Click_DeleteAll(GameButton go)
    {
        MessagesSend.EmailDeleteAll();

        return eClickResult.None;
    }

    /// <summary>
    /// Uses selectEmail from the last Click_Item; the button sits under RewardView, which in this
    /// class only Click_Item shows.
    /// </summary>
    eClickResult Click_Receive(GameButton go)
    {
        MessagesSend.EmailReceiveItem(selectEmail.id);

        return eClickResult.None;
    }

    /// <summary>
    /// Same pattern for the plain panel's delete button under NormalView.
    /// </summary>
    eClickResult Click_Delete(GameButton go)
    {
        MessagesSend.EmailDelete(selectEmail.id);
        return eClickResult.None;
    }


}
