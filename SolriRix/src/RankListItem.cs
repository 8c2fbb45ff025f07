/*
 * One row of a ranking list, with two ways to fill it. The general overload shows a single value;
 * the stage overload also shows the stage's map name. Both overloads colour the position, name and
 * value text, pick the badge sprite and toggle the self marker. Each then calls SetNormalLayout to
 * place the value labels for a one-value or two-value layout.
 */
using UnityEngine;

public class RankListItem : MonoBehaviour, IBindComponent
{
    public UILabel lab_number;
    public UILabel lab_name;
    public UILabel lab_value;
    public UILabel lab_value2;
    public UISprite sp_badge;
    public GameObject go_selfTag;

    public void BindComponent()
    {
        QUtil.FindTo<UILabel>(transform, "number", ref lab_number);
        QUtil.FindTo<UISprite>(transform, "badge", ref sp_badge);
        QUtil.FindTo<UILabel>(transform, "name", ref lab_name);
        QUtil.FindTo<UILabel>(transform, "value", ref lab_value);
        QUtil.FindTo<UILabel>(transform, "value2", ref lab_value2);
        QUtil.FindTo(transform, "self", ref go_selfTag);
    }

    public void SetData(RankInfoBase data, bool self)
    {
        sp_badge.spriteName = Singleton<BadgeMgr>.Instance.GetBadgeIconName(data.playerBadge);
        // Positions 1 to 3 are coloured green, and position 4 onward is purple.
        lab_number.text = GameString.SetStringColor(data.order.ToString(), 
            data.order < 4 ? GameString.eColor.Green : GameString.eColor.Purple);
        lab_name.text = GameString.SetStringColor(data.playerName, GameString.eColor.AttrName);
        lab_value.text = GameString.SetStringColor(data.RankValue(), GameString.eColor.AttrName);
        SetNormalLayout(true);
        go_selfTag.SetActive(self);
    }

    public void SetData(PassStageRanking stageRank, bool self)
    {
        sp_badge.spriteName = Singleton<BadgeMgr>.Instance.GetBadgeIconName(stageRank.playerBadge);
        lab_number.text = GameString.SetStringColor(stageRank.order.ToString(),
            stageRank.order < 4 ? GameString.eColor.Green : GameString.eColor.Purple);
        lab_name.text = GameString.SetStringColor(stageRank.playerName, GameString.eColor.AttrName);
        // stageId must be a key in MapData. The map name takes the first value slot, and RankValue
        // moves to value2.
        string mapName = BattlefiledData.Instance.MapData[stageRank.stageId].Name;
        lab_value.text = GameString.SetStringColor(mapName, GameString.eColor.AttrName);
        lab_value2.text = GameString.SetStringColor(stageRank.RankValue(), GameString.eColor.AttrName);
        SetNormalLayout(false);
        go_selfTag.SetActive(self);
    }

    /// <summary>
    /// Passing true hides value2 and places value alone. Passing false moves value left and shows
    /// value2 beside it. Both overloads call this every time, so a reused row switches layout when
    /// the data type changes.
    /// </summary>
    private void SetNormalLayout(bool active)
    {
        if (active)
        {
            lab_value.transform.localPosition = new Vector3(490f, 0);
            lab_value2.gameObject.SetActive(false);
        }
        else
        {
            lab_value.transform.localPosition = new Vector3(365f, 0);
            lab_value2.transform.localPosition = new Vector3(535f, 0);
            lab_value2.gameObject.SetActive(true);
        }
    }
}
