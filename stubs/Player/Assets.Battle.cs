// Stand-in for the Unity player: the asset table for battle, stages, skills, badge (J7-J10). It names the scripts of prefabs not
// named like them, and of the children of window prefabs that art would hold ("Window/child/path"
// -> comma-separated scripts); a placeholder prefab holds those children from the start.
using System.Collections.Generic;

namespace Player
{
    public static partial class Scenes
    {
        static readonly Dictionary<string, string> BattleAssets = Table();

        /// <summary>The stage map's points and stage list, and the actors' models (Mesh/Player, Mesh/Monster): the Animator on the model's root,
        /// where the animation events reach AnimatorEventController, and the bones that effects,
        /// health bars and damage numbers hang on (Actor.GetBone, NodePoint).</summary>
        static Dictionary<string, string> Table()
        {
            var table = new Dictionary<string, string>
            {
                ["UIMap/Prefabs/PageItem"] = "PageTableItem",
                ["UISelectBattles/Grid/item1"] = "CheckPointItem",
                ["UISelectBattles/Grid/item2"] = "CheckPointItem",
                ["UISelectBattles/Grid/item3"] = "CheckPointItem",
                ["UISelectBattles/Grid/item4"] = "CheckPointItem",
                ["UISelectBattles/Grid/item5"] = "CheckPointItem",
                // The skill window: one option a skill type (1 attack, 2 magic, 3 ultimate, 4 passive),
                // the learn button's label with its gold icon, the description's three widgets.
                ["UILearnOrChangeSkill/skillList/options/option1"] = "GameButton",
                ["UILearnOrChangeSkill/skillList/options/option2"] = "GameButton",
                ["UILearnOrChangeSkill/skillList/options/option3"] = "GameButton",
                ["UILearnOrChangeSkill/skillList/options/option4"] = "GameButton",
                ["UILearnOrChangeSkill/skillList/btn_learnSkill/Label"] = "UILabel",
                ["UILearnOrChangeSkill/skillList/btn_learnSkill/Label/icon"] = "UISprite",
                ["UILearnOrChangeSkill/skillList/skillDesc/desc/lab_attr"] = "UILabel",
                ["UILearnOrChangeSkill/skillList/skillDesc/desc/line"] = "UISprite",
                ["UILearnOrChangeSkill/skillList/skillDesc/desc/lab_desc"] = "UILabel",
                ["UILearnOrChangeSkill/Prefabs/skillItem"] = "GameLearnSkill",
            };
            // The map's ten points, one per world map of a page (StageDegree's CheckIdList).
            for (int i = 1; i <= 10; i++) table["UIMap/points/point" + i] = "CheckPointTableItem";
            foreach (var model in new[] { "Player/PlayerMesh_1", "Player/PlayerMesh_2", "Player/PlayerMesh_3", "Monster/Monster_01", "Monster/Monster_02", "Monster/Monster_03", "Monster/Summon_01" })
            {
                table["Mesh/" + model] = "Animator";
                string name = model.Substring(model.IndexOf('/') + 1);
                foreach (var bone in new[] { "Center", "BodyFront", "LeftHand", "RightHand", "CaneHead", "CaneBottom", "OverHead" })
                    table[name + "/" + bone] = "";
            }
            return table;
        }
    }
}
