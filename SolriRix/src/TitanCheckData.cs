/*
 * Parses the comma-separated ItemId string of a TitanCheck row into the RewardId array, then
 * builds a MapDescModel, whose constructor reads BossID and the scale and weight columns.
 */
using UnityEngine;

public class TitanCheckData : TitanCheckTD {

    /// <summary> 怪物掉落道具id </summary>
    public int[] RewardId;
    public MapDescModel Model;
    public TitanCheckData(TitanCheckTD td)
    {
        CloneTD(td);
        string[] str = ItemId.Split(new char[1] { ',' });
        RewardId = new int[str.Length];
        for (int i = 0; i < str.Length; i++)
        {
            RewardId[i] = int.Parse(MethodTools.ParseReadEmpty(str[i]));
        }
        this.Model = new MapDescModel(this);
    }

}
