// Stand-in for the Unity player: builds the first scene and the scenes the game loads by name,
// with the inspector values the code reads, and hosts the game-server stand-in.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Player
{
    public static partial class Scenes
    {
        public static GameServer.GameServerHost Server;

        /// <summary>Starts the game as Unity does: server up, first scene built, GameLauncher's Start on the next frame.</summary>
        public static void Start(string account = "player1", int seed = 1, string dataDir = null)
        {
            PlayerLoop.Reset();
            PlayerLoop.Account = account;
            PlayerLoop.Seed = seed;
            if (dataDir != null) PlayerLoop.PersistentDataPath = dataDir;
            if (Server == null) Server = new GameServer.GameServerHost(GameServer.GameServerHost.ConfiguredUrl(PlayerLoop.ProjectRoot));
            Server.State.Clock = () => Time.realtimeSinceStartup;
            PlayerLoop.Scenes["GameLogin"] = () => { };
            PlayerLoop.Scenes["S_One"] = BuildStageScene;
            foreach (var table in new[] { WayInAssets, BattleAssets, ItemAssets, CityAssets, ArenaAssets, SocialAssets })
                foreach (var asset in table) PlayerLoop.Assets[asset.Key] = asset.Value;
            BuildFirstScene();
        }

        /// <summary>The program's start again with another account, as a new process would see it (the game's
        /// singletons fresh); the game-server stand-in and the accounts it holds live on.</summary>
        public static void Restart(string account)
        {
            PlayerLoop.Reset(); // the old objects go first, while the singletons their OnDestroy reads are there
            foreach (var type in typeof(GameClient).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
                foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!f.IsLiteral && !f.IsInitOnly && f.FieldType == type && f.Name.ToLowerInvariant().Contains("instance")) f.SetValue(null, null);
            foreach (var type in typeof(GameClient).Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructor(Type.EmptyTypes) != null))
                typeof(Singleton<>).MakeGenericType(type).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            NotifySystem.notifyCenter.Clear();
            Start(account, PlayerLoop.Seed, System.IO.Directory.CreateTempSubdirectory("player").FullName);
        }

        static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }

        static GameObject Child(GameObject parent, string name)
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent.transform);
            return go;
        }

        static void BuildFirstScene()
        {
            var root = new GameObject("GameRoot");
            root.SetActive(false);
            var uiRoot = Child(root, "UIRoot");
            uiRoot.layer = LayerMask.NameToLayer("UI");
            uiRoot.AddComponent<UIRoot>();
            uiRoot.AddComponent<UIPanel>();
            var uiCamera = Child(uiRoot, "Camera");
            uiCamera.AddComponent<Camera>();
            var nguiCamera = uiCamera.AddComponent<UICamera>();
            var root3D = Child(root, "3DRoot");
            var camera3D = Child(root3D, "Camera").AddComponent<Camera>();

            var proxy = root.AddComponent<GameUIProxy>();
            SetField(proxy, "m_UIRoot", uiRoot.GetComponent<UIRoot>());
            SetField(proxy, "m_UICamera", nguiCamera);
            SetField(proxy, "m_3DRoot", root3D.transform);
            SetField(proxy, "m_UICamera3D", camera3D);
            var launcher = root.AddComponent<GameLauncher>();
            launcher.language = eLanguage.zh_CN;
            launcher.commonAtlas = Child(root, "CommonAtlas").AddComponent<UIAtlas>();
            launcher.skillAtlas = Child(root, "SkillAtlas").AddComponent<UIAtlas>();
            launcher.iconAtlas = Child(root, "IconAtlas").AddComponent<UIAtlas>();
            launcher.defaultFont = new Font();
            launcher.fightFont = new Font();
            launcher.uiFont = Child(root, "UIFont").AddComponent<UIFont>();
            root.SetActive(true);

            var scene = new GameObject("SceneObjects");
            scene.AddComponent<MISDK>();
            scene.AddComponent<VersionCheck>();
            scene.AddComponent<UIFw.AudioManager>();
            scene.AddComponent<SplashToGame>();
        }

        static void BuildStageScene()
        {
            var camera = new GameObject("Main Camera") { tag = "MainCamera" };
            camera.AddComponent<Camera>();
            var battle = new GameObject("Battle");
            battle.AddComponent<DungeonManager>();
            battle.AddComponent<BattleSystem>();
            battle.AddComponent<ArenaManager>();
            new GameObject("Guide").AddComponent<GuideManager>();
        }
    }
}
