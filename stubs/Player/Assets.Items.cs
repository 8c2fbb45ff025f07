// Stand-in for the Unity player: the asset table for role equipment and bag (J12, J13). It names the scripts of prefabs not
// named like them, with inspector values of the script after its name ("Script,field=value"), and
// of the children of window prefabs that art would hold ("Window/child/path"
// -> comma-separated scripts); a placeholder prefab holds those children from the start.
using System.Collections.Generic;

namespace Player
{
    public static partial class Scenes
    {
        static readonly Dictionary<string, string> ItemAssets = new Dictionary<string, string>
        {
            // The window closes on a tap on its root, whose collider the prefab holds on (UIWindow.Init).
            ["UIItemTips"] = "UIItemTips,m_WindowCollider=true",
            ["UIRole/option/btn_info"] = "GameButton",
            ["UIRole/option/btn_attribute"] = "GameButton",
            ["UIBag/option/btn_bag"] = "GameButton",
            ["UIBag/option/btn_store"] = "GameButton",
            ["ItemBagComponent/bagOptions/btn_all"] = "GameButton",
            ["ItemBagComponent/bagOptions/btn_equip"] = "GameButton",
            ["ItemBagComponent/bagOptions/btn_gem"] = "GameButton",
            ["ItemBagComponent/bagOptions/btn_item"] = "GameButton",
            ["ItemBagComponent/Prefabs/item"] = "GameBagIcon",
            ["ItemInfoComponent/equipAttribute/equip/Scroll View/AttributeList/lab_base"] = "UILabel",
            ["ItemInfoComponent/equipAttribute/equip/Scroll View/AttributeList/lab_gems"] = "UILabel",
            ["ItemInfoComponent/equipAttribute/equip/Scroll View/AttributeList/gem_1"] = "UISprite,GameIcon",
            ["ItemInfoComponent/equipAttribute/equip/Scroll View/AttributeList/gem_2"] = "UISprite,GameIcon",
            ["ItemInfoComponent/equipAttribute/equip/Scroll View/AttributeList/gem_3"] = "UISprite,GameIcon",
            ["ItemInfoComponent/equipAttribute/equip/Scroll View/AttributeList/lab_append"] = "UILabel",
            ["ItemInfoComponent/equipAttribute/equip/Scroll View/AttributeList/lab_suitTitle"] = "UILabel",
            ["ItemInfoComponent/equipAttribute/equip/Scroll View/AttributeList/lab_suit"] = "UILabel",
            ["ItemInfoComponent/equipAttribute/gem/AttributeList/lab_0"] = "UILabel",
            ["ItemInfoComponent/equipAttribute/gem/AttributeList/lab_1"] = "UILabel",
            ["ItemInfoComponent/equipAttribute/gem/AttributeList/lab_2"] = "UILabel",
            ["ItemInfoComponent/equipAttribute/gem/AttributeList/lab_3"] = "UILabel",
            ["ItemInfoComponent/equipAttribute/gem/AttributeList/lab_4"] = "UILabel",
            ["ItemInfoComponent/equipAttribute/gem/AttributeList/lab_5"] = "UILabel",
            ["ItemInfoComponent/equipAttribute/gem/AttributeList/lab_6"] = "UILabel",
            ["ItemInfoComponent/equipAttribute/gem/AttributeList/lab_7"] = "UILabel",
            ["ItemInfoComponent/equipAttribute/gem/AttributeList/lab_8"] = "UILabel",
            ["RoleAttributeComponent/roleAttribute/Scroll View/AttributeList/lab_0"] = "UILabel",
            ["RoleAttributeComponent/roleAttribute/Scroll View/AttributeList/lab_1"] = "UILabel",
            ["RoleAttributeComponent/roleAttribute/Scroll View/AttributeList/lab_2"] = "UILabel",
            ["RoleAttributeComponent/roleAttribute/Scroll View/AttributeList/lab_3"] = "UILabel",
            ["RoleAttributeComponent/roleAttribute/Scroll View/AttributeList/lab_4"] = "UILabel",
            ["RoleAttributeComponent/roleAttribute/Scroll View/AttributeList/lab_5"] = "UILabel",
            ["RoleAttributeComponent/roleAttribute/Scroll View/AttributeList/lab_6"] = "UILabel",
            ["RoleAttributeComponent/roleAttribute/Scroll View/AttributeList/lab_7"] = "UILabel",
            ["RoleAttributeComponent/roleAttribute/Scroll View/AttributeList/lab_8"] = "UILabel",
            ["RoleAttributeComponent/roleAttribute/Scroll View/AttributeList/lab_9"] = "UILabel",
            ["RoleAttributeComponent/roleAttribute/Scroll View/AttributeList/lab_10"] = "UILabel",
            ["RoleAttributeComponent/roleAttribute/Scroll View/AttributeList/lab_11"] = "UILabel",
            ["RoleAttributeComponent/roleAttribute/Scroll View/AttributeList/lab_12"] = "UILabel",
            ["RoleAttributeComponent/roleAttribute/Scroll View/AttributeList/lab_13"] = "UILabel",
            ["RoleAttributeComponent/roleAttribute/Scroll View/AttributeList/lab_14"] = "UILabel",
            ["RoleAttributeComponent/roleAttribute/Scroll View/AttributeList/lab_15"] = "UILabel",
        };
    }
}
