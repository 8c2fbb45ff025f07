/*
 * Shows a batch-sell panel with five slots for equip qualities, white through orange, in index
 * order 0 to 4. Each slot has a title, a total price and a sell button. InitTotalPrice counts the
 * bag's equips by quality, adds up their sell money, and shows a sell button only for qualities
 * that have any items. It runs once at init and again on every backpack refresh notification. Sell
 * clicks only send a batch-sell message, so the numbers change when that notification comes back.
 */
using UnityEngine;
using System.Collections.Generic;
using S1;

public class UIBatchSell : UIWindow
{
    public UILabel[] titles;
    public UILabel[] prices;
    public GameObject[] btn_sells;
    public GameObject btn_back;

    public override void BindComponent()
    {
        // The three arrays are always five long, one entry per quality slot, and are filled from
        // the "panel/item_N" children.
        titles = new UILabel[5];
        prices = new UILabel[5];
        btn_sells = new GameObject[5];

        for (int i = 0; i < 5; ++i)
        {
            QUtil.FindTo<UILabel>(transform, string.Format("panel/item_{0}/title", i.ToString()), ref titles[i]);
            QUtil.FindTo<UILabel>(transform, string.Format("panel/item_{0}/price", i.ToString()), ref prices[i]);
            QUtil.FindTo(transform, string.Format("panel/item_{0}/btn_sell", i.ToString()), ref btn_sells[i]);
        }

        QUtil.FindTo(transform, "panel/btn_back", ref btn_back);
    }

    protected override void OnInit()
    {
        // These plain colored titles are replaced at once by the counted titles from the
        // InitTotalPrice call below.
        titles[0].text = GameString.SetQualityColor(GameCenter.LocalizeManager.Get("whiteEquip"), eItemQuality.White);
        titles[1].text = GameString.SetQualityColor(GameCenter.LocalizeManager.Get("greenEquip"), eItemQuality.Green);
        titles[2].text = GameString.SetQualityColor(GameCenter.LocalizeManager.Get("blueEquip"), eItemQuality.Blue);
        titles[3].text = GameString.SetQualityColor(GameCenter.LocalizeManager.Get("purpleEquip"), eItemQuality.Purple);
        titles[4].text = GameString.SetQualityColor(GameCenter.LocalizeManager.Get("orangeEquip"), eItemQuality.Orange);

        GameButton.Get(btn_sells[0]).onClick = SellWhite_Click;
        GameButton.Get(btn_sells[1]).onClick = SellGreen_Click;
        GameButton.Get(btn_sells[2]).onClick = SellBlue_Click;
        GameButton.Get(btn_sells[3]).onClick = SellPurple_Click;
        GameButton.Get(btn_sells[4]).onClick = SellOrange_Click;

        GameButton.Get(btn_back).onClick = Back_Click;

        InitTotalPrice(null);

        ListeningNotify(eNotifyMessage.C2C_Refresh_BackpackPanel, InitTotalPrice);
    }

    eClickResult Back_Click(GameButton gb)
    {
        Close();
        return eClickResult.None;
    }

    void InitTotalPrice(object arg)
    {
        // These local arrays are indexed by slot; the local prices holds integer totals and hides
        // the label field of the same name, which is reached below as this.prices.
        int[] totalQuality = new int[5];
        int[] prices = new int[5];

        List<ItemBase> list = GameClient.Instance.ItemMap.GetContainerItems(ContainerType.Bag);

        for (int i = 0; i < list.Count; ++i)
        {
            // Only entries whose type value is at most 18 are counted; their sell money comes from
            // the equip data by item id.
            if ((int)list[i].ItemType <= 18)
            {
                EquipData equipData = Singleton<ItemMgr>.Instance.GetEquipDataById(list[i].itemId);

                // Qualities other than the five listed match no case and are not counted. Two
                // white equips selling for 5 and 7 give count 2 and total 12 in slot 0.
                switch (list[i].quality)
                {
                    case eItemQuality.White:
                        totalQuality[0]++;
                        prices[0] += equipData.SellMoney;
                        break;
                    case eItemQuality.Green:
                        totalQuality[1]++;
                        prices[1] += equipData.SellMoney;
                        break;
                    case eItemQuality.Blue:
                        totalQuality[2]++;
                        prices[2] += equipData.SellMoney;
                        break;
                    case eItemQuality.Purple:
                        totalQuality[3]++;
                        prices[3] += equipData.SellMoney;
                        break;
                    case eItemQuality.Orange:
                        totalQuality[4]++;
                        prices[4] += equipData.SellMoney;
                        break;
                }
            }
        }

        // Each title becomes the colored quality name joined with its count through the
        // "format{0}x{1}" localized pattern.
        titles[0].text = GameCenter.LocalizeManager.GetFormat("format{0}x{1}", GameString.SetQualityColor(GameCenter.LocalizeManager.Get("whiteEquip"), eItemQuality.White), totalQuality[0].ToString());
        titles[1].text = GameCenter.LocalizeManager.GetFormat("format{0}x{1}", GameString.SetQualityColor(GameCenter.LocalizeManager.Get("greenEquip"), eItemQuality.Green), totalQuality[1].ToString());
        titles[2].text = GameCenter.LocalizeManager.GetFormat("format{0}x{1}", GameString.SetQualityColor(GameCenter.LocalizeManager.Get("blueEquip"), eItemQuality.Blue), totalQuality[2].ToString());
        titles[3].text = GameCenter.LocalizeManager.GetFormat("format{0}x{1}", GameString.SetQualityColor(GameCenter.LocalizeManager.Get("purpleEquip"), eItemQuality.Purple), totalQuality[3].ToString());
        titles[4].text = GameCenter.LocalizeManager.GetFormat("format{0}x{1}", GameString.SetQualityColor(GameCenter.LocalizeManager.Get("orangeEquip"), eItemQuality.Orange), totalQuality[4].ToString());

        for (int i = 0; i < this.prices.Length; i++)
        {
            this.prices[i].text = prices[i].ToString();
            // A slot with zero items shows a price of 0 and hides its sell button.
            btn_sells[i].SetActive(totalQuality[i] > 0);
        }
    }

    eClickResult SellOrange_Click(GameButton gb)
    {
        // Sends one message for every orange equip at once; the panel itself is not changed here.
        MessagesSend.BatchSellEquip(eItemQuality.Orange);
        return eClickResult.None;
    }

    eClickResult SellPurple_Click(GameButton gb)
    {
        MessagesSend.BatchSellEquip(eItemQuality.Purple);
        return eClickResult.None;
    }

    eClickResult SellBlue_Click(GameButton gb)
    {
        MessagesSend.BatchSellEquip(eItemQuality.Blue);
        return eClickResult.None;
    }

    eClickResult SellGreen_Click(GameButton gb)
    {
        MessagesSend.BatchSellEquip(eItemQuality.Green);
        return eClickResult.None;
    }

    eClickResult SellWhite_Click(GameButton gb)
    {
        MessagesSend.BatchSellEquip(eItemQuality.White);
        return eClickResult.None;
    }
}
