using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>Drives the game as the player does: the program's start, frames, clicks by path.</summary>
static class Play
{
    static int runs;

    /// <summary>The program's start, as a new process would see it: the game's singletons are fresh.</summary>
    public static void Start(string account)
    {
        foreach (var type in typeof(GameClient).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
            foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly && f.FieldType == type && f.Name.ToLowerInvariant().Contains("instance")) f.SetValue(null, null);
        foreach (System.Type type in typeof(GameClient).Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructor(System.Type.EmptyTypes) != null))
            typeof(Singleton<>).MakeGenericType(type).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        NotifySystem.notifyCenter.Clear();
        Player.Scenes.Start(account, 1, Directory.CreateTempSubdirectory("play" + runs++).FullName);
        Wait(3);
    }

    /// <summary>The way in with a new role (named like the account unless named) on a new account.</summary>
    public static void Enter(string account, string name = null)
    {
        Start(account);
        Click("UILogin/select/btn_enterGame");
        Wait(1);
        Click("UISelectRole/panel/grid/roleItem(Clone)");
        Type("UICreateRole/panel/inp_name", name ?? account);
        Click("UICreateRole/btn_enterGame");
        Wait(2);
    }

    /// <summary>Enters again with the account's role, as after a restart (a changed role comes back from the server).</summary>
    public static void EnterAgain(string account)
    {
        Start(account);
        Click("UILogin/select/btn_enterGame");
        Wait(1);
        Click("UISelectRole/panel/grid/roleItem(Clone)");
        Wait(2);
    }

    /// <summary>The account's first role on the game-server stand-in.</summary>
    public static GameServer.Role Role(string account) => Player.Scenes.Server.State.Accounts[account].Roles[0];

    public static void Wait(float seconds) => PlayerLoop.RunFor(seconds);
    public static void Click(string path) { Player.Screen.Click(path); PlayerLoop.RunFrames(2); }
    public static void Type(string path, string text) { Player.Screen.Type(path, text); PlayerLoop.RunFrames(1); }
    public static string Show(string path = null) => Player.Screen.Show(path);
    public static string Label(string path) => Player.Screen.Find(path).GetComponent<UILabel>().text;
    public static bool IsOpen(string path) => Player.Screen.Find(path) != null;
}
