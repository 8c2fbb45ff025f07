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
        };
    }
}
