// Stand-in for the game's servers: each account's roles and their state, kept in memory as the S1
// messages themselves, and each request applied to that state plainly.
using System;
using System.Collections.Generic;
using System.Linq;
using S1;

namespace GameServer
{
    public partial class Role
    {
        public SCPlayerData Data;
        public int Gold = 1000, Diamond = 100;
        public SCPlayerExp Exp = new SCPlayerExp { level = 1 };
        public readonly List<SCPlayerEquip> Equips = new List<SCPlayerEquip>();
        public readonly List<SCPlayerItem> Items = new List<SCPlayerItem>();
        public readonly SCPlayerSkill Skills = new SCPlayerSkill();
        public readonly SCPlayerSkillPositoin SkillSlots = new SCPlayerSkillPositoin();
        public readonly List<SCPlayerStageData> Stages = new List<SCPlayerStageData>();
        public SCPlayerAutoBattle AutoBattle = new SCPlayerAutoBattle();
        public readonly SCPlayerAttribute Attribute = new SCPlayerAttribute();
        public readonly SCPlayerBody Body = new SCPlayerBody();
        public SCPlayerLegionInvasion Legion = new SCPlayerLegionInvasion();
        public SCPlayerTitan Titan = new SCPlayerTitan();
        public SCPlayerMarket Market = new SCPlayerMarket();
        public SCPlayerVip Vip = new SCPlayerVip();
        public SCPlayerActivityData Activity = new SCPlayerActivityData();
        public SCSignInData SignIn = new SCSignInData();
        public int BagSpace = 50, StoreSpace = 50, Guide = 1, Medal = 0, GoldExchanges = 0;
        /// <summary>The server the role was created on (listed only there).</summary>
        public int Server;
        /// <summary>Milliseconds the role spent in the game, each stay counted when it ends; the clock
        /// (ServerState.Clock) at its entry and at its last request.</summary>
        public long PlayTime;
        public double EnteredAt, LastRequestAt;
    }

    public class Account
    {
        public string Name, Id;
        public int LastServer = 1;
        public readonly List<Role> Roles = new List<Role>();
        /// <summary>The role in the game since its entry, until its stay is counted.</summary>
        public Role Playing;
    }

    public partial class ServerState
    {
        public string ServerUrl;
        public int RoleLimit = 3;
        /// <summary>A folder of resource files the version check (10070) offers at ResourceVersion, served
        /// over HTTP at ServerUrl + "res/" (null: none; the client's own versions are answered).</summary>
        public string ResourceFolder;
        public int ResourceVersion = 1;
        public readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
        readonly Dictionary<string, Account> sessions = new Dictionary<string, Account>();
        readonly Dictionary<string, Role> playing = new Dictionary<string, Role>();
        readonly Dictionary<int, Func<Request, Reply>> handlers = new Dictionary<int, Func<Request, Reply>>();
        int nextId = 1;

        public class Request
        {
            public MainBody Main;
            public Account Account;
            public Role Role;
            public T Body<T>() where T : class => GameServerHost.Read<T>(Main.body);
        }

        static readonly Dictionary<string, Dictionary<string, string[]>> rows = new Dictionary<string, Dictionary<string, string[]>>();

        /// <summary>A client table (Assets/Resources/Tables/name.txt): its rows of cells by their first cell.</summary>
        static Dictionary<string, string[]> Rows(string name)
        {
            lock (rows)
            {
                if (rows.TryGetValue(name, out var table)) return table;
                table = System.IO.File.ReadAllLines(System.IO.Path.Combine(UnityEngine.Application.dataPath, "Resources", "Tables", name + ".txt"))
                    .Where(l => l.Length > 0).Select(l => l.Split('\t').Select(c => c.Trim()).ToArray()).GroupBy(c => c[0]).ToDictionary(g => g.Key, g => g.First());
                return rows[name] = table;
            }
        }

        static int itemStacks;

        /// <summary>Adds items to the bag's stack of that item (a new stack when there is none), answering
        /// the stack and its tip (20014, 20030).</summary>
        static Reply Give(Role role, int itemId, int number, Reply reply)
        {
            var stack = role.Items.FirstOrDefault(i => i.itemId == itemId && i.containerType == ContainerType.Bag);
            if (stack == null) role.Items.Add(stack = new SCPlayerItem { id = "I" + itemId + "_" + ++itemStacks, itemId = itemId, containerType = ContainerType.Bag });
            stack.number += number;
            return reply.Add(Opcode.SCPlayerItem, stack).Add(Opcode.SCShowItem, new SCShowItem { id = itemId, number = number, instanceId = stack.id });
        }

        public static long Now => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        public ServerState()
        {
            handlers[10070] = CheckResource;
            handlers[10000] = Login;
            handlers[10010] = PlayerList;
            handlers[10001] = CreatePlayer;
            handlers[10002] = r => EnterGame(r, r.Account.Roles.FirstOrDefault(x => x.Data.id == r.Body<CSPlayerLogin>().playerId));
            handlers[10016] = r => SetDelTime(r, r.Body<CSDelPlayer>().id, Now + 24 * 3600 * 1000L);
            handlers[10063] = r => SetDelTime(r, r.Body<CSPlayerRecover>().id, 0);
            RegisterBattle();
            RegisterItems();
            RegisterCity();
            RegisterArena();
            RegisterSocial();
        }

        // Each area of requests registers its handlers in its own file.
        partial void RegisterBattle();
        partial void RegisterItems();
        partial void RegisterCity();
        partial void RegisterArena();
        partial void RegisterSocial();
        partial void EnterGameSocial(Role role, Reply reply);
        partial void EnterGameCity(Role role, Reply reply);

        public Reply Apply(MainBody main)
        {
            var req = new Request { Main = main };
            if (main.token != null) sessions.TryGetValue(main.token, out req.Account);
            if (main.token != null) playing.TryGetValue(main.token, out req.Role);
            if (req.Role != null) req.Role.LastRequestAt = Clock();
            if (!handlers.TryGetValue(main.msgId, out var handler)) return new Reply();
            if (req.Account == null && main.msgId != 10070 && main.msgId != 10000) return new Reply().Error(1);
            var reply = handler(req);
            foreach (var e in reply.Parts.Select(p => p.Value).OfType<SCPlayerEquip>()) e.fightingCapacity = Power(EquipAttributes(e, 0));
            return reply;
        }

        string NewToken(Account a)
        {
            string token = Guid.NewGuid().ToString("N");
            sessions[token] = a;
            return token;
        }

        Reply CheckResource(Request r)
        {
            var data = new SCVersionData { clientVersion = r.Body<CSCheckResource>().clientVersion, resourceVersion = r.Body<CSCheckResource>().resourceVersion };
            if (ResourceFolder == null) return new Reply().Add(Opcode.SCVersionData, data);
            data.resourceVersion = ResourceVersion;
            data.url = ServerUrl + "res/";
            foreach (var file in System.IO.Directory.GetFiles(ResourceFolder).OrderBy(f => f, StringComparer.Ordinal))
            {
                byte[] bytes = System.IO.File.ReadAllBytes(file);
                data.resources.Add(new SCResource { name = System.IO.Path.GetFileName(file), md5 = Convert.ToHexString(System.Security.Cryptography.MD5.HashData(bytes)).ToLowerInvariant(), size = bytes.Length });
            }
            return new Reply().Add(Opcode.SCVersionData, data);
        }

        Reply Login(Request r)
        {
            var m = r.Body<CSAccountLogin>();
            if (string.IsNullOrEmpty(m.account)) return new Reply().Error(2);
            if (!Accounts.TryGetValue(m.account, out var a))
                Accounts[m.account] = a = new Account { Name = m.account, Id = "A" + (nextId++) };
            // A new start: the stay of the role left in the game ended at its last request.
            Leave(a, a.Playing?.LastRequestAt ?? 0);
            var reply = new Reply().Add(Opcode.SCAccountSession, new SCAccountSession { id = a.Id, token = NewToken(a), time = Now });
            for (int id = 1; id <= 2; id++)
                reply.Add(Opcode.SCServerList, new SCServerList { id = id, name = "S" + id, url = ServerUrl, status = 1 });
            var last = new SCLastLoginServer { id = a.LastServer };
            last.landedServers.Add(a.LastServer);
            return reply.Add(Opcode.SCLastLoginServer, last);
        }

        Reply PlayerList(Request r)
        {
            int.TryParse(r.Body<CSPlayerList>().serverId, out r.Account.LastServer);
            Leave(r.Account, Clock());
            var reply = new Reply().Add(Opcode.SCGameSession, new SCGameSession { id = r.Account.Id, token = NewToken(r.Account), time = Now });
            foreach (var role in Listed(r.Account)) reply.Add(Opcode.SCPlayerGameTime, new SCPlayerGameTime { id = role.Data.id, time = role.PlayTime });
            return reply.Add(Opcode.SCAccountData, AccountData(r.Account));
        }

        /// <summary>Counts the stay of the account's role in the game, from its entry to <paramref name="end"/>
        /// (back at the role list: now).</summary>
        static void Leave(Account a, double end)
        {
            if (a.Playing != null) a.Playing.PlayTime += (long)(Math.Max(0, end - a.Playing.EnteredAt) * 1000);
            a.Playing = null;
        }

        /// <summary>The account's roles on the server it chose last; a role whose deletion time has passed is deleted first.</summary>
        List<Role> Listed(Account a)
        {
            a.Roles.RemoveAll(x => x.Data.delTime > 0 && x.Data.delTime <= Now);
            return a.Roles.Where(x => x.Server == a.LastServer).ToList();
        }

        SCAccountData AccountData(Account a)
        {
            var data = new SCAccountData { limit = RoleLimit };
            data.datas.AddRange(Listed(a).Select(x => x.Data));
            return data;
        }

        Reply SetDelTime(Request r, string id, long time)
        {
            var role = r.Account.Roles.FirstOrDefault(x => x.Data.id == id);
            if (role == null) return new Reply().Error(3);
            role.Data.delTime = time;
            return new Reply().Add(Opcode.SCAccountData, AccountData(r.Account));
        }

        Reply CreatePlayer(Request r)
        {
            var m = r.Body<CSCreatePlayer>();
            if (string.IsNullOrEmpty(m.name) || Accounts.Values.Any(a => a.Roles.Any(x => x.Data.name == m.name))) return new Reply().Error(4);
            if (r.Account.Roles.Count(x => x.Server == r.Account.LastServer) >= RoleLimit) return new Reply().Error(5);
            var role = new Role { Server = r.Account.LastServer, Data = new SCPlayerData { id = "P" + (nextId++), name = m.name, career = m.career, level = 1, registerTime = Now, lastLoginTime = Now } };
            StartUp(role);
            r.Account.Roles.Add(role);
            return EnterGame(r, role);
        }

        /// <summary>A new role's plain start-up state: a little gold and diamond, the career's first
        /// skills, a few items and equipment the tables know, stage 1 open.</summary>
        static void StartUp(Role role)
        {
            role.Skills.skills.AddRange(new[] { 101, 102 });
            role.SkillSlots.positions.Add(new KIVIStruct { key = 1, value = 101 });
            role.SkillSlots.positions.Add(new KIVIStruct { key = 2, value = 102 });
            foreach (var (itemId, number) in new[] { (10001, 5), (10103, 5), (10101, 1), (20001, 3) })
                role.Items.Add(new SCPlayerItem { id = "I" + itemId, itemId = itemId, number = number, containerType = ContainerType.Bag });
            role.Equips.Add(new SCPlayerEquip { id = "E1", itemId = 30001, containerType = ContainerType.Body });
            role.Equips.Add(new SCPlayerEquip { id = "E2", itemId = 30002, containerType = ContainerType.Bag });
            role.Equips.Add(new SCPlayerEquip { id = "E3", itemId = 30011, containerType = ContainerType.Bag });
        }

        Reply EnterGame(Request r, Role role)
        {
            if (role == null) return new Reply().Error(3);
            playing[r.Main.token] = role;
            r.Account.Playing = role; role.EnteredAt = role.LastRequestAt = Clock();
            role.Data.lastLoginTime = Now;
            var reply = new Reply().Add(Opcode.SCPlayerData, role.Data);
            reply.Add(Opcode.SCPlayerGold, new SCPlayerGold { gold = role.Gold })
                 .Add(Opcode.SCPlayerDiamond, new SCPlayerDiamond { diamond = role.Diamond })
                 .Add(Opcode.SCPlayerExp, role.Exp)
                 .Add(Opcode.SCPlayerSkill, role.Skills)
                 .Add(Opcode.SCPlayerSkillPositoin, role.SkillSlots);
            foreach (var s in role.Stages) reply.Add(Opcode.SCPlayerStageData, s);
            foreach (var e in role.Equips) reply.Add(Opcode.SCPlayerEquip, e);
            foreach (var i in role.Items) reply.Add(Opcode.SCPlayerItem, i);
            reply.Add(Opcode.SCPlayerContainerSpaceData, new SCPlayerContainerSpaceData { type = 1, space = role.BagSpace, enlargeTimes = role.BagEnlargeTimes })
                 .Add(Opcode.SCPlayerContainerSpaceData, new SCPlayerContainerSpaceData { type = 2, space = role.StoreSpace })
                 .Add(Opcode.SCPlayerBody, role.Body);
            Attributes(role, reply).Add(Opcode.SCPlayerAutoBattle, role.AutoBattle)
                 .Add(Opcode.SCPlayerLegionInvasion, role.Legion)
                 .Add(Opcode.SCPlayerTitan, role.Titan)
                 .Add(Opcode.SCPlayerMarket, role.Market)
                 .Add(Opcode.SCPlayerVip, role.Vip)
                 .Add(Opcode.SCServerTime, new SCServerTime { time = Now, offset = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow).TotalMilliseconds })
                 .Add(Opcode.SCSignInData, role.SignIn) // first: ActivityMgr.HasActivityReddot reads it before 20056's data
                 .Add(Opcode.SCPlayerActivityData, role.Activity)
                 .Add(Opcode.SCPlayerGuide, new SCPlayerGuide { value = role.Guide })
                 .Add(Opcode.SCPlayerGoldExchange, new SCPlayerGoldExchange { times = role.GoldExchanges })
                 .Add(Opcode.SCPlayerMedal, new SCPlayerMedal { medal = role.Medal });
            EnterGameSocial(role, reply);
            EnterGameCity(role, reply);
            return reply;
        }
    }
}
