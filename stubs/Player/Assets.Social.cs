// Stand-in for the Unity player: the asset table for mail, tasks, sign-in, settings, chat and the rest (J11, J14, J24-J32). It names the scripts of prefabs not
// named like them, and of the children of window prefabs that art would hold ("Window/child/path"
// -> comma-separated scripts); a placeholder prefab holds those children from the start.
using System.Collections.Generic;

namespace Player
{
    public static partial class Scenes
    {
        static readonly Dictionary<string, string> SocialAssets = new Dictionary<string, string>
        {
            ["UIEmail/Prefabs/EmailItem"] = "EmailItem,GameButton",
            ["UIEmail/Prefabs/GameIcon"] = "GameIcon",
            ["UITask/Prefabs/TaskItem"] = "TaskItem",
            ["UITask/ToggleGroup/Toggle1"] = "ToggleItem,GameButton",
            ["UITask/ToggleGroup/Toggle2"] = "ToggleItem,GameButton",
            ["UIActivity/Prefabs/ActivityItem"] = "ActivityItem,GameButton",
            ["UISignin/bg/Grid"] = "CheckButton",
            ["UISignin/bg/Grid/day1"] = "GameIcon,GameButton",
            ["UISignin/bg/Grid/day2"] = "GameIcon,GameButton",
            ["UISignin/bg/Grid/day3"] = "GameIcon,GameButton",
            ["UISignin/bg/Grid/day4"] = "GameIcon,GameButton",
            ["UISignin/bg/Grid/day5"] = "GameIcon,GameButton",
            ["UISignin/bg/Grid/day6"] = "GameIcon,GameButton",
            ["UISignin/bg/Grid/day7"] = "GameIcon,GameButton",
            ["UIActivity_SevenDay/Prefabs/SevenDayItem"] = "ActivityDataItem",
            ["UIUserinfo/Container/infos/lab_name"] = "UILabel",
            ["UIUserinfo/Container/infos/lab_job"] = "UILabel",
            ["UIUserinfo/Container/infos/lab_level"] = "UILabel",
            ["UIUserinfo/Container/infos/lab_id"] = "UILabel",
            ["UIUserinfo/Container/infos/lab_server"] = "UILabel",
            ["UIUserinfo/Container/infos/lab_vip"] = "UILabel",
            ["UIChat/Panel/btn_changeChatSize/arrow"] = "UISprite",
        };
    }
}
