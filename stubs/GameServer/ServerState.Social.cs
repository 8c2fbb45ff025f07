// Stand-in for the game's servers: mail, tasks and achievements, sign-in and the seven-day reward,
// gift codes, the guide step, the server's day, and the heartbeat with its pushes (offline earnings, announcement).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using S1;

namespace GameServer
{
    public partial class Role
    {
        public readonly List<SCPlayerMail> Mails = new List<SCPlayerMail>();
        /// <summary>The day's progress of the daily tasks done so far.</summary>
        public readonly List<SCPlayerTask> Tasks = new List<SCPlayerTask>();
        /// <summary>The value of each achievement type the tables name.</summary>
        public readonly List<SCPlayerAchievement> Achievements = new List<SCPlayerAchievement>();
        public readonly List<SCPlayerAchievementStatus> AchievementsClaimed = new List<SCPlayerAchievementStatus>();
        public readonly HashSet<string> GiftCodesUsed = new HashSet<string>();
        /// <summary>Time of the last heartbeat; offline data waits for the next session's first heartbeat.</summary>
        public long LastSeen;
        public int Heartbeats;
        /// <summary>The time away (ms) whose offline earnings the next heartbeat credits (0: none).</summary>
        public long OfflineTime;
        public bool AnnouncementDue;
        /// <summary>The server day (ServerState.ServerDay) the role's daily counters belong to.</summary>
        public int Day = ServerState.ServerDay(ServerState.Now);
        public SCPlayerMail SystemMailTaken;
    }

    public partial class ServerState
    {
        /// <summary>Gift codes the server knows: code -> (gold, diamond).</summary>
        public readonly Dictionary<string, (int gold, int diamond)> GiftCodes = new Dictionary<string, (int, int)> { ["GIFT2026"] = (1000, 50) };
        /// <summary>The announcement pushed on a role's first heartbeat of a session (null: none).</summary>
        public string Announcement = "欢迎来到游戏，祝您游戏愉快！";
        /// <summary>A mail every role gets once, at its next entry (null: none).</summary>
        public SCPlayerMail SystemMail;

        // Error code (zh_CN.txt key): a reward claimed that is not earned.
        const int NotEarned = 1028;
        int mailId;

        /// <summary>The server's day of a time: days since 1970 by the machine's local date.</summary>
        public static int ServerDay(long time) => (DateTimeOffset.FromUnixTimeMilliseconds(time).ToLocalTime().Date - new DateTime(1970, 1, 1)).Days;

        partial void RegisterSocial()
        {
            handlers[10033] = r => Mail(r, r.Body<CSReadMail>().id, (m, reply) => m.isRead = true);
            handlers[10034] = r => Mail(r, r.Body<CSReceiveAttachments>().id, (m, reply) => TakeAttachments(r.Role, m, reply));
            handlers[10035] = r => { var reply = new Reply(); foreach (var m in r.Role.Mails.Where(HasAttachments)) TakeAttachments(r.Role, m, reply); return reply; };
            handlers[10036] = r => DeleteMails(r.Role, r.Role.Mails.Where(m => !HasAttachments(m)).ToList());
            handlers[10037] = r => DeleteMails(r.Role, r.Role.Mails.Where(m => m.id == r.Body<CSDelMail>().id).ToList());
            handlers[10039] = CompleteTask;
            handlers[10040] = CompleteAchievement;
            handlers[10057] = SignIn;
            handlers[10062] = SevenDaysReward;
            handlers[10071] = UseGiftCode;
            handlers[10047] = r => { r.Role.Guide = r.Body<CSPlayerGuide>().value; return new Reply().Add(Opcode.SCPlayerGuide, new SCPlayerGuide { value = r.Role.Guide }); };
            handlers[10032] = Heartbeat;
            foreach (int id in handlers.Keys.ToList())
            {
                var handler = handlers[id];
                handlers[id] = r => Counted(r, handler);
            }
        }

        /// <summary>Every request: the account's roles first start the server's new day (the playing role hears of it
        /// in the reply); after the request, its daily tasks count what it did and its changed achievements go out.</summary>
        Reply Counted(Request r, Func<Request, Reply> handler)
        {
            var reply = new Reply();
            foreach (var role in r.Account?.Roles ?? new List<Role>()) NewDay(role, role == r.Role ? reply : new Reply());
            var tasks = Rows("DailyTask").Values.ToList();
            var before = tasks.Select(row => r.Role == null ? 0 : DailyCount(r.Role, int.Parse(row[4]), new Reply())).ToList();
            reply.Parts.AddRange(handler(r).Parts);
            if (r.Role == null) return reply;
            for (int i = 0; i < tasks.Count; i++)
            {
                int done = DailyCount(r.Role, int.Parse(tasks[i][4]), reply) - before[i], id = int.Parse(tasks[i][0]);
                if (done <= 0) continue;
                var task = r.Role.Tasks.FirstOrDefault(t => t.id == id);
                if (task == null) r.Role.Tasks.Add(task = new SCPlayerTask { id = id });
                task.value += done;
                if (task.status == TaskStatus.Unfinished && task.value >= int.Parse(tasks[i][5])) task.status = TaskStatus.Finished;
                reply.Add(Opcode.SCPlayerTask, task);
            }
            Achievements(r.Role, reply);
            return reply;
        }

        /// <summary>What a daily task's type (DailyTask.txt) counts, as its text says: 1 a stage won (in the reply), 2 an
        /// enhance level, 3 a gold exchange.</summary>
        static int DailyCount(Role role, int type, Reply reply)
        {
            switch (type)
            {
                case 1: return reply.Parts.Select(p => p.Value).OfType<SCPlayerStageResult>().Count(s => s.win);
                case 2: return role.Body.intensify.Sum(k => k.value);
                case 3: return role.GoldExchanges;
                default: return 0;
            }
        }

        /// <summary>An achievement type's value, as its rows' texts say (Achievement.txt; Medal.txt's conditions name type 1,
        /// the achievements finished): 2 the role's level, 3 the last stage passed, 7 the highest enhance level.</summary>
        public static int AchievementValue(Role role, int type)
        {
            switch (type)
            {
                case 1: return role.AchievementsClaimed.Count;
                case 2: return role.Exp.level;
                case 3: return MaxStage(role).id;
                case 7: return role.Body.intensify.Select(k => k.value).DefaultIfEmpty().Max();
                default: return 0;
            }
        }

        /// <summary>Brings the value of each achievement type that Achievement.txt and Medal.txt name up to date; the changed ones go into the reply.</summary>
        static void Achievements(Role role, Reply reply)
        {
            var types = Rows("Achievement").Values.Select(c => int.Parse(c[4]))
                .Concat(Rows("Medal").Values.SelectMany(c => Pairs(c[2]).Select(k => k.key)));
            foreach (int type in types.Distinct())
            {
                var a = role.Achievements.FirstOrDefault(x => x.type == type);
                if (a != null && a.value == AchievementValue(role, type)) continue;
                if (a == null) role.Achievements.Add(a = new SCPlayerAchievement { type = type });
                a.value = AchievementValue(role, type);
                reply.Add(Opcode.SCPlayerAchievement, a);
            }
        }

        /// <summary>On the server's next day the role's daily counters start again (gold exchanges, daily tasks, the arena's);
        /// the server's time goes with them, for the client's own daily views (sign-in, seven-day reward).</summary>
        void NewDay(Role role, Reply reply)
        {
            if (role.Day == ServerDay(Now)) return;
            role.Day = ServerDay(Now);
            role.GoldExchanges = 0;
            reply.Add(Opcode.SCServerTime, new SCServerTime { time = Now, offset = (int)DateTimeOffset.Now.Offset.TotalMilliseconds })
                 .Add(Opcode.SCPlayerGoldExchange, new SCPlayerGoldExchange());
            foreach (var t in role.Tasks) { t.value = 0; t.status = TaskStatus.Unfinished; reply.Add(Opcode.SCPlayerTask, t); }
            ArenaNewDay(role, reply);
        }

        /// <summary>A new mail for the role, pushed in the reply (20032).</summary>
        void NewMail(Role role, SCPlayerMail mail, Reply reply)
        {
            mail.id = "M" + ++mailId;
            mail.time = Now;
            role.Mails.Add(mail);
            reply.Add(Opcode.SCPlayerMail, mail);
        }

        /// <summary>A MailContent row's text (cell 2 title, 3 text), as TableTranslator gives it.</summary>
        static string MailText(int row, int cell) => Rows("TableTranslator")[Rows("MailContent")[row.ToString()][cell]][1];

        /// <summary>The start-up parts: mails (with the system mail not yet taken), tasks, achievements, the offline time limit
        /// of the VIP level; a role back from offline gets its offline earnings on the next heartbeat.</summary>
        partial void EnterGameSocial(Role role, Reply reply)
        {
            if (SystemMail != null && role.SystemMailTaken != SystemMail) NewMail(role, GameServerHost.Read<SCPlayerMail>(GameServerHost.Serialize(role.SystemMailTaken = SystemMail)), new Reply());
            foreach (var m in role.Mails) reply.Add(Opcode.SCPlayerMail, m);
            foreach (var t in role.Tasks) reply.Add(Opcode.SCPlayerTask, t);
            Achievements(role, new Reply());
            foreach (var a in role.Achievements) reply.Add(Opcode.SCPlayerAchievement, a);
            foreach (var a in role.AchievementsClaimed) reply.Add(Opcode.SCPlayerAchievementStatus, a);
            reply.Add(Opcode.SCPlayerOffLineTime, new SCPlayerOffLineTime { time = int.Parse(TableRow("Vip", role.Vip.level, 2)[9]) });
            if (role.LastSeen > 0) role.OfflineTime = Now - role.LastSeen;
            role.AnnouncementDue = Announcement != null;
        }

        Reply Heartbeat(Request r)
        {
            var reply = new Reply();
            if (r.Role == null) return reply;
            r.Role.LastSeen = Now;
            r.Role.Heartbeats++;
            if (r.Role.OfflineTime > 0) Offline(r.Role, r.Role.OfflineTime, reply);
            if (r.Role.AnnouncementDue) reply.Add(Opcode.SCAnnouncement, new SCAnnouncement { content = Announcement });
            r.Role.OfflineTime = 0;
            r.Role.AnnouncementDue = false;
            return reply;
        }

        /// <summary>The fights while away on the role's last stage passed (stage 1 before any), one per its best time there (the
        /// time limit before a win), within the VIP row's offline time (seconds). Each gives the stage's DropExp (times the VIP
        /// ExpRate) and DropNormalMoney, a piece of equipment of each QualityProb quality by its percent (sold for its gold when
        /// the auto-battle setting sells that quality or the bag is full) and a gem by GemProb; all credited.</summary>
        void Offline(Role role, long away, Reply reply)
        {
            var vip = CityVipRow(role);
            var last = MaxStage(role);
            var stage = Rows("Stage")[Math.Max(last.id, 1).ToString()];
            long seconds = Math.Min(away / 1000, long.Parse(vip[9]));
            int times = (int)(seconds / (last.useTime > 0 ? last.useTime : CityInts(stage[6])[0]));
            var data = new SCOffLineBattleData { offLineTime = away, stageId = int.Parse(stage[0]), times = times, oldLevel = role.Exp.level, gold = times * int.Parse(stage[13]),
                exp = (int)(times * int.Parse(stage[12]) * float.Parse(vip[8], CultureInfo.InvariantCulture)), gemNumber = (int)(times * float.Parse(stage[20], CultureInfo.InvariantCulture)) };
            foreach (var p in Pairs(stage[19]).Select(k => new[] { k.key, k.value }))
            {
                var pieces = Rows("Equip").Values.Where(c => c[8] == p[0].ToString()).ToList();
                var found = new KIVIStruct { key = p[0], value = times * p[1] / 100 };
                var sold = new KIVIStruct { key = p[0] };
                for (int i = 0; i < found.value; i++)
                    if (role.AutoBattle.sellItems.Any(k => k.key == p[0] && k.value) || BagFull(role, 1)) { sold.value++; data.gold += int.Parse(pieces[i % pieces.Count][11]); }
                    else CityGiveEquip(role, int.Parse(pieces[i % pieces.Count][0]), reply);
                data.equips.Add(found);
                data.sellEquips.Add(sold);
            }
            var gems = Rows("Gem").Values.Where(c => c[4] == "1").ToList();
            foreach (var gem in Enumerable.Range(0, data.gemNumber).GroupBy(i => gems[i % gems.Count][0])) Give(role, int.Parse(gem.Key), gem.Count(), reply);
            role.Gold += data.gold;
            AddExp(role, data.exp, reply);
            data.newLevel = role.Exp.level;
            reply.Add(Opcode.SCPlayerGold, new SCPlayerGold { gold = role.Gold }).Add(Opcode.SCOffLineBattleData, data);
        }

        static bool HasAttachments(SCPlayerMail m) => m.gold != 0 || m.diamond != 0 || m.items.Count != 0;

        static Reply Mail(Request r, string id, Action<SCPlayerMail, Reply> apply)
        {
            var mail = r.Role.Mails.FirstOrDefault(m => m.id == id);
            if (mail == null) return new Reply().Error(6);
            var reply = new Reply().Add(Opcode.SCPlayerMail, mail);
            apply(mail, reply);
            return reply;
        }

        /// <summary>Gives the mail's gold, diamond and items, and leaves it read and without attachments.</summary>
        static void TakeAttachments(Role role, SCPlayerMail m, Reply reply)
        {
            if (!reply.Parts.Any(p => p.Value == m)) reply.Add(Opcode.SCPlayerMail, m);
            SocialRewards(role, reply, m.gold, m.diamond, m.items.Select(i => (i.key, i.value)));
            m.gold = m.diamond = 0;
            m.items.Clear();
            m.isRead = true;
        }

        Reply DeleteMails(Role role, List<SCPlayerMail> mails)
        {
            var op = new SCPlayerMailOperate();
            foreach (var m in mails) { role.Mails.Remove(m); op.removeMails.Add(m.id); }
            return new Reply().Add(Opcode.SCPlayerMailOperate, op);
        }

        Reply CompleteTask(Request r)
        {
            var task = r.Role.Tasks.FirstOrDefault(t => t.id == r.Body<CSCompleteTask>().id);
            var row = TableRow("DailyTask", task?.id ?? 0);
            if (task == null || task.status != TaskStatus.Finished || row == null) return new Reply().Error(NotEarned);
            task.status = TaskStatus.Closed;
            return RowRewards(r.Role, new Reply().Add(Opcode.SCPlayerTask, task), row, 6, 7, 8);
        }

        Reply CompleteAchievement(Request r)
        {
            int id = r.Body<CSCompleteAchievement>().id;
            var row = TableRow("Achievement", id);
            if (row == null || r.Role.AchievementsClaimed.Any(a => a.id == id) || AchievementValue(r.Role, int.Parse(row[4])) < int.Parse(row[5])) return new Reply().Error(NotEarned);
            var status = new SCPlayerAchievementStatus { id = id, finished = true };
            r.Role.AchievementsClaimed.Add(status);
            return RowRewards(r.Role, new Reply().Add(Opcode.SCPlayerAchievementStatus, status), row, 6, 7, 8);
        }

        /// <summary>Signs in the next day of the sign-in table and gives its reward, once a server day.</summary>
        Reply SignIn(Request r)
        {
            var row = TableRow("SignTable", r.Role.SignIn.day + 1);
            if (row == null || ServerDay(r.Role.SignIn.receivedTime) == ServerDay(Now)) return new Reply().Error(NotEarned);
            r.Role.SignIn.day++;
            r.Role.SignIn.receivedTime = Now;
            return RowRewards(r.Role, new Reply().Add(Opcode.SCSignInData, r.Role.SignIn), row, 1, 2, 3);
        }

        Reply SevenDaysReward(Request r)
        {
            int day = r.Body<CSReceiveSevenDaysReward>().day;
            var row = TableRow("SevenDaysReward", day);
            if (row == null || day != ServerDay(Now) - ServerDay(r.Role.Data.registerTime) + 1 || r.Role.Activity.receviedSevenDaysReward.Contains(day)) return new Reply().Error(NotEarned);
            r.Role.Activity.receviedSevenDaysReward.Add(day);
            return RowRewards(r.Role, new Reply().Add(Opcode.SCPlayerActivityData, r.Role.Activity), row, 2, 3, 4);
        }

        Reply UseGiftCode(Request r)
        {
            string code = r.Body<CSUseGiftCode>().code;
            if (!GiftCodes.TryGetValue(code ?? "", out var gift) || !r.Role.GiftCodesUsed.Add(code))
                return new Reply().Add(Opcode.SCGiftCode, new SCGiftCode { success = false });
            var reply = new Reply().Add(Opcode.SCGiftCode, new SCGiftCode { success = true });
            SocialRewards(r.Role, reply, gift.gold, gift.diamond, Enumerable.Empty<(int, int)>());
            return reply;
        }

        /// <summary>The row of a client table by its id (first cell, or the given one), or null.</summary>
        static string[] TableRow(string table, int id, int cell = 0)
        {
            return Rows(table).Values.FirstOrDefault(c => c[cell] == id.ToString());
        }

        /// <summary>The reward a row names in its gold, diamond and "id:count,..." cells.</summary>
        static Reply RowRewards(Role role, Reply reply, string[] row, int gold, int diamond, int items)
        {
            var list = row[items].Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select(p => p.Split(':')).Select(p => (int.Parse(p[0]), int.Parse(p[1])));
            return SocialRewards(role, reply, int.Parse(row[gold]), int.Parse(row[diamond]), list);
        }

        /// <summary>Adds gold, diamond and items to the role, with the usual parts (20007, 20008, 20014, 20030).</summary>
        static Reply SocialRewards(Role role, Reply reply, int gold, int diamond, IEnumerable<(int id, int number)> items)
        {
            if (gold != 0) reply.Add(Opcode.SCPlayerGold, new SCPlayerGold { gold = role.Gold += gold });
            if (diamond != 0) reply.Add(Opcode.SCPlayerDiamond, new SCPlayerDiamond { diamond = role.Diamond += diamond });
            foreach (var (id, number) in items) Give(role, id, number, reply);
            return reply;
        }
    }
}
