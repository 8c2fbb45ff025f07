// Stand-in for the Unity player: the asset table for arena, rankings, expedition (J21-J23). It names the scripts of prefabs not
// named like them, and of the children of window prefabs that art would hold ("Window/child/path"
// -> comma-separated scripts); a placeholder prefab holds those children from the start.
using System.Collections.Generic;

namespace Player
{
    public static partial class Scenes
    {
        static readonly Dictionary<string, string> ArenaAssets = new Dictionary<string, string>
        {
            ["UIRank/option/btn_arena"] = "GameButton",
            ["UIRank/option/btn_power"] = "GameButton",
            ["UIRank/option/btn_passStage"] = "GameButton",
            ["UIRank/option/btn_level"] = "GameButton",
            ["UIRank/Prefabs/item"] = "RankListItem",
            ["UIArenaInfo/Prefabs/Item/win"] = "",
            ["UIArenaInfo/Prefabs/Item/fail"] = "",
            ["UIExpedition/SelectView/UIGrid/item0"] = "ExpeditionButtonItem",
            ["UIExpedition/SelectView/UIGrid/item1"] = "ExpeditionButtonItem",
            ["UIExpedition/SelectView/UIGrid/item2"] = "ExpeditionButtonItem",
            ["UIExpedition/TitanView/Prefabs/TitanRewardItem"] = "TitanRewardItem",
            ["UIExpedition/CorpsView/RewardGrid/item0"] = "CorpsRewardItem",
            ["UIExpedition/CorpsView/RewardGrid/item1"] = "CorpsRewardItem",
            ["UIExpedition/CorpsView/RewardGrid/item2"] = "CorpsRewardItem",
        };
    }
}
