// Stand-in for the Unity player: the asset table for the home city (J15-J20). It names the scripts of prefabs not
// named like them, with inspector values of the script after its name ("Script,field=value"), and
// of the children of window prefabs that art would hold ("Window/child/path"
// -> comma-separated scripts); a placeholder prefab holds those children from the start.
using System.Collections.Generic;

namespace Player
{
    public static partial class Scenes
    {
        static readonly Dictionary<string, string> CityAssets = new Dictionary<string, string>
        {
            // The window closes on a tap on its root, whose collider the prefab holds on (UIWindow.Init).
            ["UIBlacksmithPopup"] = "UIBlacksmithPopup,m_WindowCollider=true",
            ["UIBlacksmith/functions/rightPanel/commonLayout/option/btn_equip"] = "GameButton",
            ["UIBlacksmith/functions/rightPanel/commonLayout/option/btn_bag"] = "GameButton",
            ["UIBlacksmith/functions/rightPanel/commonLayout/option"] = "RadioButton",
            ["UIBlacksmith/functions/rightPanel/commonLayout/roleBag/Scroll View/Grid"] = "UIGrid,RadioButton",
            ["UIBlacksmith/functions/rightPanel/breakdownLayout/roleBag/Scroll View/Grid"] = "UIGrid,RadioButton",
            ["UIBlacksmith/functions/rightPanel/upgradeLayout/roleBag/Scroll View/Grid"] = "UIGrid,RadioButton",
            ["UIBlacksmith/functions/rightPanel/recastAttrLayout/ScrollView/Grid"] = "UIGrid,RadioButton",
            ["UIBlacksmith/functions/rightPanel/cleanAttrLayout/ScrollView/Grid"] = "UIGrid,RadioButton",
            ["UIGem/functions/rightPanel/inlayLayout/option/btn_equip"] = "GameButton",
            ["UIGem/functions/rightPanel/inlayLayout/option/btn_bag"] = "GameButton",
            ["UIGem/functions/rightPanel/inlayLayout/option"] = "RadioButton",
            ["UIGem/functions/rightPanel/inlayLayout/roleBag/Scroll View/Grid"] = "UIGrid,RadioButton",
            ["UIGem/functions/rightPanel/gemCompositeLayout/roleBag/Scroll View/Grid"] = "UIGrid,RadioButton",
            ["UISelectGemPanel/roleBag/Scroll View/Grid"] = "UIGrid,RadioButton",
            // SetBackground (UISelectGemPanel) toggles the first three children, which art holds as the background.
            ["ItemInfoComponent/bg_1"] = "UISprite",
            ["ItemInfoComponent/bg_2"] = "UISprite",
            ["ItemInfoComponent/bg_3"] = "UISprite",
        };
    }
}
