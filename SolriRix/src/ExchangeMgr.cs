/*
 * Loads the coin-exchange tables once, from the first row of the CoinExchange table, into three
 * int lists. It then answers gold-by-level and diamond-cost-by-count lookups against those lists,
 * returning -1 when an index falls outside them.
 */
using System;
using System.Collections.Generic;

public class ExchangeMgr : Singleton<ExchangeMgr>
{
    public List<int> list_ExchangeGolds;
    public List<int> list_ExpendNumber;
    public List<int> list_ExpendDiamonds;

    public ExchangeMgr()
    {
        List<CoinExchangeTD> ls_coinExchange = TableManager.Singleton.GetTable<CoinExchangeTD>(eTableNames.CoinExchange);
        // Only row 0 is used; an empty table throws here.
        CoinExchangeTD coinExchangeTD = ls_coinExchange[0];
        list_ExchangeGolds = SplitRead(coinExchangeTD.Golds);
        list_ExpendNumber = SplitRead(coinExchangeTD.Times);
        list_ExpendDiamonds = SplitRead(coinExchangeTD.Diamonds);
    }

    private List<int> SplitRead(string str)
    {
        List<int> list = new List<int>();
        // Empty entries are dropped, so "1,,2" gives [1, 2]; each piece passes through
        // MethodTools.ParseReadEmpty and then int.Parse, which throws on text that is not a
        // number.
        string[] array = str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < array.Length; i++)
        {
            int num = int.Parse(MethodTools.ParseReadEmpty(array[i]));
            list.Add(num);
        }
        return list;
    }

    public int GetExchangeGoldByLevel(int level)
    {
        // One entry per 10 levels, so level 25 maps to index 2. Integer division truncates toward
        // zero, so -5 gives index 0 while -15 gives -1 and the method returns -1.
        int num = level / 10;
        if (num > -1 && num < list_ExchangeGolds.Count)
        {
            return list_ExchangeGolds[num];
        }
        return -1;
    }

    public int GetExpendDiamondByNumber(int number)
    {
        int index = 0;
        for (int i = 0; i < list_ExpendNumber.Count; i++)
        {
            if (i >= list_ExpendNumber.Count - 1 && number >= list_ExpendNumber[i])
            {
                index = i;
            }
            else
            {
                if (number >= list_ExpendNumber[i] &&
                    number < list_ExpendNumber[i + 1])
                {
                    index = i;
                }
            }
        }
        // Returns -1 when the chosen tier has no diamond entry.
        if (index < list_ExpendDiamonds.Count)
        {
            return list_ExpendDiamonds[index];
        }
        return -1;
    }

    public int GetExpendNumberByNumber(int number)
    {
        int num = -1;
        for (int i = 0; i < list_ExpendNumber.Count; i++)
        {
            // Keeps the last index whose threshold is at or below number; with ascending
            // thresholds 1, 5, 10 and number 7, it ends at 1.
            if (list_ExpendNumber[i] <= number)
            {
                num = i;
            }
        }
        if (num == -1)
        {
            // A number below every threshold uses the first price tier.
            num = 0;
        }
        // Returns -1 when the diamond list is shorter than the chosen tier index.
        if (num < list_ExpendDiamonds.Count)
        {
            return list_ExpendDiamonds[num];
        }
        return -1;
    }
}
