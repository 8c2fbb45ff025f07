// Stand-in for the Unity player: the asset table for the way in (J1-J6). It names the scripts of prefabs not
// named like them, and of the children of window prefabs that art would hold ("Window/child/path"
// -> comma-separated scripts); a placeholder prefab holds those children from the start.
using System.Collections.Generic;

namespace Player
{
    public static partial class Scenes
    {
        static readonly Dictionary<string, string> WayInAssets = new Dictionary<string, string>
        {
            ["UIGuide"] = "UIGuideSystem",
            ["UISelectServer/Prefabs/leftItem"] = "ServerRangeTableItem,GameButton",
            ["UISelectServer/Prefabs/selectItem"] = "ServerRangeSelectItem,GameButton",
            ["UICreateRole/carerrs/btn_career_1"] = "GameButton",
            ["UICreateRole/carerrs/btn_career_2"] = "GameButton",
            ["UICreateRole/carerrs/btn_career_3"] = "GameButton",
            ["UIMainBar/buttons/btn_battle/button"] = "GameButton",
            ["UIMainBar/buttons/btn_role/button"] = "GameButton",
            ["UIMainBar/buttons/btn_backpack/button"] = "GameButton",
            ["UIMainBar/buttons/btn_task/button"] = "GameButton",
            ["UIMainBar/buttons/btn_home/button"] = "GameButton",
        };
    }
}
