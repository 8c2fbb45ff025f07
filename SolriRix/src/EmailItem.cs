/*
 * Shows one mail row. SetData keeps a list index, and InitItem keeps the mail, shows a marker for
 * read mail, picks the title and picks one icon from the attachments. GetItemData and GetIndex
 * return what those two calls stored.
 */
using UnityEngine;
using S1;

public class EmailItem : MonoBehaviour,IItem<int>,IBindComponent
{
    public GameIcon gameIcon;

    public UILabel titleLabel;

    public GameObject emailState;

    private S1.SCPlayerMail saveMailData;

    private int i_SaveIndex;

    public void BindComponent()
    {
        QUtil.FindTo<GameIcon>(this.transform,"GameIcon",ref gameIcon);

        QUtil.FindTo<UILabel>(this.transform, "ExplainLabel", ref titleLabel);

        QUtil.FindTo(this.transform, "IsLook", ref emailState);
    }

    public void SetData(int i_Index)
    {
        this.i_SaveIndex = i_Index;
    }

    public void InitItem(S1.SCPlayerMail p_SCPlayerMail)
    {
        this.saveMailData = p_SCPlayerMail;

        if (p_SCPlayerMail.isRead)
        {
            emailState.SetActive(true);

        }
        else
        {
            emailState.SetActive(false);
        }

        // Mail of type NormalSystem takes its title from the MailContent table row whose Id is 1
        // instead of from the mail itself.
        if (this.saveMailData.type == MailType.NormalSystem)
        {
            MailContentTD mailContentTD_p = TableManager.Singleton.GetTable<MailContentTD>(eTableNames.MailContent).Find(o => { return (o.Id == 1)?true:false; });

            titleLabel.text = mailContentTD_p.Title;
        }
        else
        {
            titleLabel.text = p_SCPlayerMail.title;
        }

        ItemDataBase itemData;

        // Attachment priority is the first item entry, then gold, then diamond, then a default
        // icon. An item whose base data is not found shows an empty icon. For example, a mail with
        // no items but non-zero gold and diamond is shown with the gold name.
        if (p_SCPlayerMail.items.Count != 0)
        {
            itemData = Singleton<ItemMgr>.Instance.GetBaseData(p_SCPlayerMail.items[0].key);

            if (itemData != null)
            {
                string si_IconID = string.Empty;

                si_IconID = "bsd_3a";

                gameIcon.SetIcon(eIconType.item, si_IconID, 1);

                gameIcon.SetName(itemData.ItemName);
            }
            else
            {
                gameIcon.SetEmptyIcon();
            }

        }
        else if (p_SCPlayerMail.gold != 0)
        {
            string si_IconID = string.Empty;

            si_IconID = "bsd_3a";

            gameIcon.SetIcon(eIconType.item, si_IconID, 1);

            gameIcon.SetName("金币");
        }
        else if (p_SCPlayerMail.diamond != 0)
        {
            string si_IconID = string.Empty;

            si_IconID = "bsd_3a";

            gameIcon.SetIcon(eIconType.item, si_IconID, 1);

            gameIcon.SetName("钻石");
        }
        else
        {
            gameIcon.SetIcon(eIconType.item, "cb07", 1);
        }

    }

    public S1.SCPlayerMail GetItemData()
    {
        return this.saveMailData;
    }

    public int GetIndex()
    {
        return i_SaveIndex;
    }

}
