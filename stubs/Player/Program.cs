// Stand-in for the Unity player: the program's start. Options --account NAME, --seed N,
// --data DIR (persistentDataPath), --resources DIR and --resource-version N (the game-server
// stand-in's resource update); then one command a line: wait <seconds>, click <path>,
// type <path> <text>, set <path> <value>, show [path], key <KeyCode>, restart <account> (the
// program's start again with another account; the game-server stand-in keeps its accounts), quit.
using System;
using System.Globalization;
using UnityEngine;

namespace Player
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string account = "player1", data = null, resources = null;
            int seed = 1, resourceVersion = 1;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--account") account = args[i + 1];
                else if (args[i] == "--seed") seed = int.Parse(args[i + 1]);
                else if (args[i] == "--data") data = args[i + 1];
                else if (args[i] == "--resources") resources = System.IO.Path.GetFullPath(args[i + 1]);
                else if (args[i] == "--resource-version") resourceVersion = int.Parse(args[i + 1]);
            }
            Scenes.Start(account, seed, data);
            Scenes.Server.State.ResourceFolder = resources;
            Scenes.Server.State.ResourceVersion = resourceVersion;
            PlayerLoop.RunFrames(2);
            string line;
            while (!PlayerLoop.QuitRequested && (line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                int sp = line.IndexOf(' ');
                string verb = sp < 0 ? line : line.Substring(0, sp), rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
                try
                {
                    switch (verb)
                    {
                        case "wait": PlayerLoop.RunFor(float.Parse(rest, CultureInfo.InvariantCulture)); break;
                        case "click": Screen.Click(rest); PlayerLoop.RunFrames(2); break;
                        case "type": { var (path, text) = Split(rest); Screen.Type(path, text); PlayerLoop.RunFrames(1); break; }
                        case "set": { var (path, value) = Split(rest); Screen.Set(path, value); PlayerLoop.RunFrames(1); break; }
                        case "show": Console.Write(Screen.Show(rest.Length > 0 ? rest : null)); break;
                        case "key": Input.SimulateKeyDown((KeyCode)Enum.Parse(typeof(KeyCode), rest)); PlayerLoop.RunFrames(2); break;
                        case "restart": Scenes.Restart(rest); PlayerLoop.RunFrames(2); break;
                        case "quit": return 0;
                        default: Console.WriteLine("unknown command: " + verb); break;
                    }
                }
                catch (Exception e) { Console.WriteLine("error: " + e.Message); }
            }
            Scenes.Server?.Dispose();
            return 0;
        }

        /// <summary>"path text": the path is the shortest prefix (paths may hold spaces) that names an active object.</summary>
        static (string, string) Split(string rest)
        {
            for (int i = rest.IndexOf(' '); i > 0; i = rest.IndexOf(' ', i + 1))
                if (Screen.Find(rest.Substring(0, i)) != null) return (rest.Substring(0, i), rest.Substring(i + 1));
            return (rest, "");
        }
    }
}
