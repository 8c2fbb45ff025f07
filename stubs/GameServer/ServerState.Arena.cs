// Stand-in for the game's servers: arena, rankings and expedition rewards (J21-J23). The arena
// ranking and the ranking lists are built from the roles the server holds, and robots made from the
// tables (RoleTable, RandomName) fill the arena's challengers on a server with few roles; rewards
// and costs come from the client's tables (ArenaReward, Vip, GameDesign, TitanCheck, CorpsCheck).
using System;
using System.Collections.Generic;
using System.Linq;
using S1;

namespace GameServer
{
    public partial class Role
    {
        public long ArenaRanking, ArenaMaxRanking, ArenaLastChallenge;
        public int ArenaBattles, ArenaBuys;
        public Role ArenaOpponent;
        public SCArenaReward ArenaReward;
        public readonly List<KIVIStruct> ArenaSkills = new List<KIVIStruct>();
        public readonly List<SCPlayerArenaNotice> ArenaNotices = new List<SCPlayerArenaNotice>();
    }

    public partial class ServerState
    {
        /// <summary>Free arena fights a day, as UIArena counts them (5 - fought + bought).</summary>
        public const int ArenaFreeTimes = 5;
        readonly Random arenaRandom = new Random(1);
        int arenaNoticeId;
        readonly List<Role> arenaRobots = new List<Role>();

        partial void RegisterArena()
        {
            handlers[10050] = OpenArena;
            handlers[10053] = r => new Reply().Add(Opcode.SCArenaData, Challengers(r.Role, true));
            handlers[10052] = BuyArenaTimes;
            handlers[10051] = ArenaChallenge;
            handlers[10055] = ArenaResult;
            handlers[10058] = r => { r.Role.ArenaSkills.Clear(); r.Role.ArenaSkills.AddRange(r.Body<CSSetArenaSkills>().slots); return ArenaReply(r.Role); };
            handlers[10044] = r => RankRows(Ranked(x => -x.Exp.level), (x, i) => (Opcode.SCLevelRanking, new SCLevelRanking { order = i, id = x.Data.id, name = x.Data.name, level = x.Exp.level, medal = x.Medal }));
            handlers[10045] = r => RankRows(Ranked(x => -x.Attribute.fightingCapacity), (x, i) => (Opcode.SCPowerRanking, new SCPowerRanking { order = i, id = x.Data.id, name = x.Data.name, power = x.Attribute.fightingCapacity, medal = x.Medal }));
            handlers[10046] = r => RankRows(Ranked(x => -MaxStage(x).id).ThenBy(x => MaxStage(x).useTime).Where(x => MaxStage(x).id > 0), (x, i) => (Opcode.SCPassStageRanking, new SCPassStageRanking { order = i, id = x.Data.id, name = x.Data.name, stageId = MaxStage(x).id, time = MaxStage(x).useTime, medal = x.Medal }));
            handlers[10056] = r => RankRows(ArenaRoles(), (x, i) => (Opcode.SCArenaRanking, new SCArenaRanking { order = i, id = x.Data.id, name = x.Data.name, power = x.Attribute.fightingCapacity, isPlayer = true, medal = x.Medal }));
            handlers[10026] = ResetLegion;
            handlers[10027] = ReceiveLegion;
            handlers[10028] = ReceiveTitan;
            var roundEnd = handlers[10004];
            handlers[10004] = r => ExpeditionEnd(r, roundEnd);
            var start = handlers[10003];
            handlers[10003] = r => r.Body<CSBattleStart>().type == S1.StageType.Titan && r.Role?.Titan.win == true && ServerDay(r.Role.Titan.lastResetTime) == ServerDay(Now) ? new Reply().Error(1051) : start(r);
        }

        /// <summary>The server's next day: the arena's fights and buys start again, and a ranked role gets the day's reward
        /// of its ranking (ArenaReward band) by mail.</summary>
        void ArenaNewDay(Role role, Reply reply)
        {
            role.ArenaBattles = role.ArenaBuys = 0;
            if (role.ArenaRanking == 0) return;
            var band = Rows("ArenaReward").Values.First(x => int.Parse(x[1]) <= role.ArenaRanking && role.ArenaRanking <= int.Parse(x[2]));
            var mail = new SCPlayerMail { type = MailType.ArenaDailyRewards, title = MailText(1, 2), content = role.ArenaRanking.ToString(), gold = int.Parse(band[3]), diamond = int.Parse(band[4]) };
            mail.items.AddRange(Pairs(band[5]));
            NewMail(role, mail, reply);
        }

        /// <summary>The round end of the battle area; a won Titan stage marks the day's Titan win (its rewards
        /// not yet taken), a won Legion stage its layer passed.</summary>
        Reply ExpeditionEnd(Request r, Func<Request, Reply> roundEnd)
        {
            var (type, id) = (r.Role?.BattleType, r.Role?.BattleStage ?? 0);
            var reply = roundEnd(r);
            var result = reply.Parts.Select(p => p.Value).OfType<SCPlayerStageResult>().FirstOrDefault();
            if (result == null || !result.win) return reply;
            if (type == S1.StageType.Titan)
            {
                r.Role.Titan = new SCPlayerTitan { win = true, lastResetTime = Now };
                reply.Add(Opcode.SCPlayerTitan, r.Role.Titan);
            }
            if (type == S1.StageType.LegionInvasion && !r.Role.Legion.pass.Contains(id))
            {
                r.Role.Legion.pass.Add(id);
                reply.Add(Opcode.SCPlayerLegionInvasion, r.Role.Legion);
            }
            return reply;
        }

        IEnumerable<Role> AllRoles() => Accounts.Values.SelectMany(a => a.Roles);

        static SCPlayerStageData MaxStage(Role role) => role.Stages.Where(s => s.star > 0).OrderByDescending(s => s.id).FirstOrDefault() ?? new SCPlayerStageData();

        /// <summary>Every role holds an arena ranking; a role new to the arena takes the next one, in the order the roles were made.</summary>
        List<Role> ArenaRoles()
        {
            foreach (var role in AllRoles().Where(x => x.ArenaRanking == 0).ToList())
                role.ArenaRanking = role.ArenaMaxRanking = AllRoles().Max(x => x.ArenaRanking) + 1;
            return AllRoles().OrderBy(x => x.ArenaRanking).ToList();
        }

        IOrderedEnumerable<Role> Ranked(Func<Role, long> key) => ArenaRoles().OrderBy(key);

        static Reply RankRows<T>(IEnumerable<Role> roles, Func<Role, int, (int, T)> row)
        {
            var reply = new Reply();
            int order = 1;
            foreach (var role in roles) { var (id, part) = row(role, order++); reply.Add(id, part); }
            return reply;
        }

        /// <summary>The role's arena data, the nearest challengers, the notices of its fights and the reward of a
        /// rise since the last open (UIArena hears SCArenaReward only while it is open, and it is closed during the fight).</summary>
        Reply OpenArena(Request r)
        {
            var reply = ArenaReply(r.Role).Add(Opcode.SCArenaData, Challengers(r.Role, false));
            foreach (var notice in r.Role.ArenaNotices) reply.Add(Opcode.SCPlayerArenaNotice, notice);
            if (r.Role.ArenaReward != null) reply.Add(Opcode.SCArenaReward, r.Role.ArenaReward);
            r.Role.ArenaReward = null;
            return reply;
        }

        Reply ArenaReply(Role role)
        {
            ArenaRoles();
            var data = new SCPlayerArenaData { ranking = role.ArenaRanking, maxRanking = role.ArenaMaxRanking, battleTimes = role.ArenaBattles, buyTimes = role.ArenaBuys, lastChallengeTime = role.ArenaLastChallenge };
            data.skills.AddRange(ArenaSlots(role));
            return new Reply().Add(Opcode.SCPlayerArenaData, data);
        }

        /// <summary>The arena skill slots (slot, skill id): those set for the arena, else the role's skill slots.</summary>
        static List<KIVIStruct> ArenaSlots(Role role) => role.ArenaSkills.Count > 0 ? role.ArenaSkills : role.SkillSlots.positions;

        /// <summary>Three other roles: those ranked nearest to the role, or any three at random for a new set; robots
        /// fill up a server with fewer.</summary>
        SCArenaData Challengers(Role role, bool random)
        {
            var others = ArenaRoles().Where(x => x != role);
            others = random ? others.OrderBy(x => arenaRandom.Next()) : others.OrderBy(x => Math.Abs(x.ArenaRanking - role.ArenaRanking));
            var data = new SCArenaData();
            var robots = ArenaRobots();
            foreach (var x in others.Take(3).Concat(robots).Take(3))
                data.detail.Add(new SCArenaDataDetail { isPlayer = !robots.Contains(x), id = x.Data.id, ranking = x.ArenaRanking, career = x.Data.career, power = x.Attribute.fightingCapacity, name = x.Data.name, level = x.Exp.level, medal = x.Medal });
            return data;
        }

        /// <summary>The three arena robots, made from the tables as a real server fills a new one: level 1 roles of the
        /// open RoleTable career with its attributes and skills, named from RandomName's first rows (TableTranslator);
        /// ranked below every role. They are fought as a role's copy is.</summary>
        public List<Role> ArenaRobots()
        {
            var career = Rows("RoleTable").Values.First(c => c[18] == "TRUE");
            for (int i = arenaRobots.Count; i < 3; i++)
            {
                var name = Rows("RandomName")[(i + 1).ToString()];
                var robot = new Role { Data = new SCPlayerData { id = "R" + (i + 1), name = Rows("TableTranslator")[name[1]][1] + Rows("TableTranslator")[name[2]][1], career = int.Parse(career[0]), level = 1 } };
                robot.Attribute.attributes.AddRange(Pairs(career[7]));
                robot.SkillSlots.positions.AddRange(career[17].Split(',').Select((id, slot) => new KIVIStruct { key = slot + 1, value = int.Parse(id) }));
                Attributes(robot, new Reply());
                arenaRobots.Add(robot);
            }
            int roles = ArenaRoles().Count;
            for (int i = 0; i < 3; i++) arenaRobots[i].ArenaRanking = roles + i + 1;
            return arenaRobots;
        }

        Reply BuyArenaTimes(Request r)
        {
            var role = r.Role;
            int price = ArenaPrice(role.ArenaBuys + 1);
            if (role.ArenaBuys >= int.Parse(Rows("Vip")[(role.Vip.level + 1).ToString()][5])) return new Reply().Error(1052);
            if (role.Diamond < price) return new Reply().Error(1053);
            role.Diamond -= price;
            role.ArenaBuys++;
            return ArenaReply(role).Add(Opcode.SCPlayerDiamond, new SCPlayerDiamond { diamond = role.Diamond });
        }

        /// <summary>The n-th purchase's price: GameDesign row 16 holds "n:price" pairs (UIArena shows it on the buy button).</summary>
        static int ArenaPrice(int n)
        {
            var pair = Rows("GameDesign")["16"][2].Split(',').Select(p => p.Split(':')).FirstOrDefault(p => p[0] == n.ToString());
            return pair == null ? int.MaxValue : int.Parse(pair[1]);
        }

        Reply ArenaChallenge(Request r)
        {
            var role = r.Role;
            var m = r.Body<CSArenaChallenge>();
            var opponent = AllRoles().Concat(ArenaRobots()).FirstOrDefault(x => x.Data.id == m.id);
            if (opponent == null || opponent == role) return new Reply().Error(3);
            if (ArenaFreeTimes - role.ArenaBattles + role.ArenaBuys <= 0) return new Reply().Error(1051);
            role.ArenaBattles++;
            role.ArenaLastChallenge = Now;
            role.ArenaOpponent = opponent;
            var data = new SCArenaBattleData { career = opponent.Data.career, level = opponent.Exp.level, name = opponent.Data.name, medal = opponent.Medal };
            data.attributes.AddRange(opponent.Attribute.attributes);
            // The copy's skills by id (key) and level (value), in slot order, as ArenaActorController reads them.
            foreach (var slot in ArenaSlots(opponent).Where(x => x.value != 0).OrderBy(x => x.key))
                data.skills.Add(new KIVIStruct { key = slot.value, value = opponent.Attribute.skills.FirstOrDefault(x => x.key == slot.value)?.value ?? 0 });
            return new Reply().Add(Opcode.SCArenaBattleData, data);
        }

        /// <summary>A won challenge against a better-ranked role swaps the two rankings; both sides get a notice, and a better best
        /// ranking a mail. A win over a lower-ranked role changes no rank and gets no notice (each would say that a rank rose or fell).
        /// A rise pays the diamonds of the new ranking's ArenaReward band, shown again when the arena next opens.</summary>
        Reply ArenaResult(Request r)
        {
            var role = r.Role;
            var opponent = role.ArenaOpponent;
            if (opponent == null) return new Reply().Error(3);
            role.ArenaOpponent = null;
            bool win = r.Body<CSArenaChallengeResult>().result;
            long old = role.ArenaRanking, best = role.ArenaMaxRanking;
            if (win && opponent.ArenaRanking < role.ArenaRanking)
            {
                role.ArenaRanking = opponent.ArenaRanking;
                opponent.ArenaRanking = old;
                role.ArenaMaxRanking = Math.Min(role.ArenaMaxRanking, role.ArenaRanking);
            }
            if (win && role.ArenaRanking == old) return ArenaReply(role);
            var notice = ArenaNotice(role, opponent, win ? ArenaNoticeType.ChallengeSuccess : ArenaNoticeType.ChallengeFailed);
            ArenaNotice(opponent, role, win ? ArenaNoticeType.DefenceFailed : ArenaNoticeType.DefensiveSuccess);
            var reply = ArenaReply(role).Add(Opcode.SCPlayerArenaNotice, notice);
            if (role.ArenaMaxRanking < best) NewMail(role, new SCPlayerMail { type = MailType.ArenaPromotion, title = MailText(2, 2), content = string.Format(MailText(2, 3), role.ArenaMaxRanking) }, reply);
            if (role.ArenaRanking == old) return reply;
            int diamond = int.Parse(Rows("ArenaReward").Values.First(x => int.Parse(x[1]) <= role.ArenaRanking && role.ArenaRanking <= int.Parse(x[2]))[4]);
            role.Diamond += diamond;
            role.ArenaReward = new SCArenaReward { oldRanking = old, newRanking = role.ArenaRanking, diamond = diamond };
            return reply.Add(Opcode.SCArenaReward, role.ArenaReward).Add(Opcode.SCPlayerDiamond, new SCPlayerDiamond { diamond = role.Diamond });
        }

        SCPlayerArenaNotice ArenaNotice(Role to, Role other, ArenaNoticeType result)
        {
            var notice = new SCPlayerArenaNotice { id = "N" + (++arenaNoticeId), name = other.Data.name, playerId = other.Data.id, time = Now, result = result, ranking = to.ArenaRanking };
            to.ArenaNotices.Add(notice);
            return notice;
        }

        Reply ResetLegion(Request r)
        {
            var legion = r.Role.Legion;
            if (legion.pass.Count > legion.received.Count) return new Reply().Error(1026);
            legion.pass.Clear();
            legion.received.Clear();
            legion.lastResetTime = Now;
            return new Reply().Add(Opcode.SCPlayerLegionInvasion, legion);
        }

        /// <summary>A passed layer's chest: the CorpsCheck row's gold and items.</summary>
        Reply ReceiveLegion(Request r)
        {
            var role = r.Role;
            int id = r.Body<CSReceiveLegionInvasion>().stargeid;
            if (!role.Legion.pass.Contains(id) || role.Legion.received.Contains(id)) return new Reply().Error(1027);
            role.Legion.received.Add(id);
            var row = Rows("CorpsCheck")[id.ToString()];
            role.Gold += int.Parse(row[13]);
            var reply = new Reply().Add(Opcode.SCPlayerLegionInvasion, role.Legion).Add(Opcode.SCPlayerGold, new SCPlayerGold { gold = role.Gold });
            foreach (var p in row[14].Split(',').Select(p => p.Split(':')))
                Give(role, int.Parse(p[0]), int.Parse(p[1]), reply);
            return reply;
        }

        /// <summary>After a Titan win one tier of reward: the normal count, or 2/4/6 times it for the tier's
        /// VIP level and diamonds (TitanCheck row of the role's level), of the row's first item.</summary>
        Reply ReceiveTitan(Request r)
        {
            var role = r.Role;
            var titan = role.Titan;
            var type = r.Body<CSReceiveTitanReward>().type;
            var row = Rows("TitanCheck").Values.First(x => int.Parse(x[2]) <= role.Exp.level && role.Exp.level <= int.Parse(x[3]));
            int tier = (int)type - 1, vip = tier == 0 ? 0 : int.Parse(row[8 + 2 * tier]), cost = tier == 0 ? 0 : int.Parse(row[9 + 2 * tier]);
            if (!titan.win || titan.normalReward || titan.vipReward != 0 || tier < 0 || tier > 3) return new Reply().Error(1028);
            if (role.Vip.level < vip) return new Reply().Error(1029);
            if (role.Diamond < cost) return new Reply().Error(1053);
            role.Diamond -= cost;
            if (tier == 0) titan.normalReward = true; else titan.vipReward = vip;
            var reply = new Reply().Add(Opcode.SCPlayerTitan, titan).Add(Opcode.SCPlayerDiamond, new SCPlayerDiamond { diamond = role.Diamond });
            Give(role, int.Parse(row[6].Split(',')[0]), new[] { 1, 2, 4, 6 }[tier] * int.Parse(row[9]), reply);
            return reply;
        }
    }
}
