// Stand-in for the game's servers: mail, tasks and achievements, sign-in and the seven-day reward,
// gift codes, the guide step, and the heartbeat with its pushes (offline data, announcement).
using System;
using System.Collections.Generic;
using System.Linq;
using S1;

namespace GameServer
{
    public partial class Role
    {
        public readonly List<SCPlayerMail> Mails = new List<SCPlayerMail>
        {
            new SCPlayerMail { id = "M1", type = MailType.GM, title = "开服礼包", content = "欢迎来到游戏", gold = 500, diamond = 20, time = 3 },
            new SCPlayerMail { id = "M2", type = MailType.GM, title = "道具补偿", content = "维护补偿", time = 2, items = { new KIVIStruct { key = 10001, value = 2 } } },
            new SCPlayerMail { id = "M3", type = MailType.GM, title = "系统公告", content = "今晚维护", time = 1 },
        };
        public readonly List<SCPlayerTask> Tasks = new List<SCPlayerTask>
        {
            new SCPlayerTask { id = 1, value = 3, status = TaskStatus.Finished },
            new SCPlayerTask { id = 2, value = 0, status = TaskStatus.Unfinished },
            new SCPlayerTask { id = 3, value = 0, status = TaskStatus.Unfinished },
        };
        public readonly List<SCPlayerAchievement> Achievements = new List<SCPlayerAchievement> { new SCPlayerAchievement { type = 1, value = 5 } };
        public readonly List<SCPlayerAchievementStatus> AchievementsClaimed = new List<SCPlayerAchievementStatus>();
        public readonly HashSet<string> GiftCodesUsed = new HashSet<string>();
        /// <summary>Time of the last heartbeat; offline data waits for the next session's first heartbeat.</summary>
        public long LastSeen;
        public int Heartbeats;
        public SCOffLineBattleData Offline;
        public bool AnnouncementDue;
    }

    public partial class ServerState
    {
        /// <summary>Gift codes the server knows: code -> (gold, diamond).</summary>
        public readonly Dictionary<string, (int gold, int diamond)> GiftCodes = new Dictionary<string, (int, int)> { ["GIFT2026"] = (1000, 50) };
        /// <summary>The announcement pushed on a role's first heartbeat of a session (null: none).</summary>
        public string Announcement = "欢迎来到游戏，祝您游戏愉快！";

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
        }

        /// <summary>The start-up parts: mails, tasks, achievements, the offline time limit of the VIP level; a role back from offline gets its offline data on the next heartbeat.</summary>
        partial void EnterGameSocial(Role role, Reply reply)
        {
            foreach (var m in role.Mails) reply.Add(Opcode.SCPlayerMail, m);
            foreach (var t in role.Tasks) reply.Add(Opcode.SCPlayerTask, t);
            foreach (var a in role.Achievements) reply.Add(Opcode.SCPlayerAchievement, a);
            foreach (var a in role.AchievementsClaimed) reply.Add(Opcode.SCPlayerAchievementStatus, a);
            reply.Add(Opcode.SCPlayerOffLineTime, new SCPlayerOffLineTime { time = int.Parse(TableRow("Vip", role.Vip.level, 2)[9]) });
            if (role.LastSeen > 0)
                role.Offline = new SCOffLineBattleData { offLineTime = Now - role.LastSeen, stageId = role.Stages.Count > 0 ? role.Stages.Max(s => s.id) : 1, oldLevel = role.Exp.level, newLevel = role.Exp.level };
            role.AnnouncementDue = Announcement != null;
        }

        Reply Heartbeat(Request r)
        {
            var reply = new Reply();
            if (r.Role == null) return reply;
            r.Role.LastSeen = Now;
            r.Role.Heartbeats++;
            if (r.Role.Offline != null) reply.Add(Opcode.SCOffLineBattleData, r.Role.Offline);
            if (r.Role.AnnouncementDue) reply.Add(Opcode.SCAnnouncement, new SCAnnouncement { content = Announcement });
            r.Role.Offline = null;
            r.Role.AnnouncementDue = false;
            return reply;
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
            if (task == null || task.status != TaskStatus.Finished || row == null) return new Reply().Error(6);
            task.status = TaskStatus.Closed;
            return RowRewards(r.Role, new Reply().Add(Opcode.SCPlayerTask, task), row, 6, 7, 8);
        }

        Reply CompleteAchievement(Request r)
        {
            int id = r.Body<CSCompleteAchievement>().id;
            var row = TableRow("Achievement", id);
            if (row == null || r.Role.AchievementsClaimed.Any(a => a.id == id)) return new Reply().Error(6);
            var status = new SCPlayerAchievementStatus { id = id, finished = true };
            r.Role.AchievementsClaimed.Add(status);
            return RowRewards(r.Role, new Reply().Add(Opcode.SCPlayerAchievementStatus, status), row, 6, 7, 8);
        }

        /// <summary>Signs in the next day of the sign-in table and gives its reward.</summary>
        Reply SignIn(Request r)
        {
            var row = TableRow("SignTable", r.Role.SignIn.day + 1);
            if (row == null) return new Reply().Error(6);
            r.Role.SignIn.day++;
            r.Role.SignIn.receivedTime = Now;
            return RowRewards(r.Role, new Reply().Add(Opcode.SCSignInData, r.Role.SignIn), row, 1, 2, 3);
        }

        Reply SevenDaysReward(Request r)
        {
            int day = r.Body<CSReceiveSevenDaysReward>().day;
            var row = TableRow("SevenDaysReward", day);
            if (row == null || r.Role.Activity.receviedSevenDaysReward.Contains(day)) return new Reply().Error(6);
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
