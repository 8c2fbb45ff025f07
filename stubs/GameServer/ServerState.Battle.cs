// Stand-in for the game's servers: the battle area's requests. Stage start and round end (10003,
// 10004), the 3-star stage reward (10015), learning and equipping skills (10011, 10043, 10012),
// the auto-battle setting (10017) and the badge upgrade (10059), applied plainly to the role's
// state with the numbers the tables give.
using System;
using System.Collections.Generic;
using System.Linq;
using S1;

namespace GameServer
{
    public partial class Role
    {
        /// <summary>The stage being fought: its id and type, and the clock when it started.</summary>
        public int BattleStage;
        public S1.StageType BattleType;
        public double BattleStart;
    }

    public partial class ServerState
    {
        /// <summary>Seconds on the clock the client's fight runs on. The player sets it to its game
        /// clock: its frames run back to back, faster than the wall clock.</summary>
        public Func<double> Clock = () => Now / 1000.0;

        // Error codes (zh_CN.txt keys); gold and diamonds short are the bag's.
        const int CannotDo = 6, NoReward = 1028, BadgeCondition = 1004, LevelShort = 1007;

        partial void RegisterBattle()
        {
            handlers[10003] = StartBattle;
            handlers[10004] = RoundEnd;
            handlers[10015] = ReceiveStageReward;
            handlers[10011] = r => LearnSkill(r, r.Body<CSLearSKill>().id, false);
            handlers[10043] = r => LearnSkill(r, r.Body<CSLearSKillUseDiamond>().id, true);
            handlers[10012] = UseSkillSet;
            handlers[10017] = AutoBattle;
            handlers[10059] = MedalUpgrade;
        }

        /// <summary>The stage's rounds in order, by stage type as the client's MapDescModel has them
        /// (TitanCheck BossID, CorpsCheck Rounds, Stage Rounds).</summary>
        static int[] StageRounds(S1.StageType type, int id)
        {
            switch (type)
            {
                case S1.StageType.Titan:
                    return Ints(Cell("TitanCheck", id, 17)).ToArray();
                case S1.StageType.LegionInvasion:
                    return Ints(Cell("CorpsCheck", id, 5)).ToArray();
                default:
                    return Ints(Cell("Stage", id, 11)).ToArray();
            }
        }

        /// <summary>A cell of a table's row by its id; empty when there is no such row.</summary>
        static string Cell(string table, int id, int cell) => Rows(table).TryGetValue(id.ToString(), out var row) ? row[cell] : "";

        static IEnumerable<int> Ints(string cell) => cell.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse);

        /// <summary>The monsters a round holds: the sum of its waves, six slots of nine cells from cell 2,
        /// each with its monster id (0: no wave) and number in its second and third cells (RoundDesc).</summary>
        static int RoundMonsters(int roundId)
        {
            if (!Rows("StageRound").TryGetValue(roundId.ToString(), out var row)) return 0;
            return Enumerable.Range(0, 6).Where(i => Ints(row[3 + 9 * i]).Sum() != 0).Sum(i => int.Parse(row[4 + 9 * i]));
        }

        /// <summary>Stars for a won stage (its Stage row) from its fight time: within the third condition
        /// 3, the second 2, else 1 (the first condition is the time limit; past it the player dies).</summary>
        static int Stars(string[] stage, long useTime)
        {
            var limits = Ints(stage[6]).ToArray();
            if (useTime <= limits[2]) return 3;
            if (useTime <= limits[1]) return 2;
            return 1;
        }

        Reply StartBattle(Request r)
        {
            var m = r.Body<CSBattleStart>();
            if (r.Role == null || StageRounds(m.type, m.id).Length == 0) return new Reply().Error(CannotDo);
            r.Role.BattleStage = m.id;
            r.Role.BattleType = m.type;
            r.Role.BattleStart = Clock();
            return new Reply().Add(Opcode.SCBattleStarData, new SCBattleStarData())
                              .Add(Opcode.SCBattleStarSuccess, new SCBattleStarSuccess { id = m.id });
        }

        /// <summary>A round ends; the stage ends with its last round won, or with a round whose
        /// kills fall short of its monsters (the player died). A won normal stage keeps its best
        /// record and gives the stage's exp and gold.</summary>
        Reply RoundEnd(Request r)
        {
            var m = r.Body<CSRoundEnd>();
            var role = r.Role;
            var reply = new Reply().Add(Opcode.SCRoundEndSuccess, new SCRoundEndSuccess());
            if (role == null || m.id != role.BattleStage) return reply;
            int[] rounds = StageRounds(role.BattleType, m.id);
            bool lost = m.killMonsterNumber < RoundMonsters(m.roundId);
            if (!lost && m.roundId != rounds.LastOrDefault()) return reply;

            long useTime = (long)(Clock() - role.BattleStart - m.pauseTime / 1000.0);
            var result = new SCPlayerStageResult { id = m.id, win = !lost, useTime = useTime };
            role.BattleStage = 0;
            if (!lost && role.BattleType == S1.StageType.Normal)
            {
                var stage = Rows("Stage")[m.id.ToString()];
                result.star = Stars(stage, useTime);
                var record = role.Stages.FirstOrDefault(s => s.id == m.id);
                if (record == null) role.Stages.Add(record = new SCPlayerStageData { id = m.id, useTime = useTime, star = result.star });
                else if (result.star > record.star || (result.star == record.star && useTime < record.useTime)) { record.star = result.star; record.useTime = useTime; }
                reply.Add(Opcode.SCPlayerStageData, record);
                AddExp(role, int.Parse(stage[12]), reply);
                role.Gold += int.Parse(stage[13]);
                reply.Add(Opcode.SCPlayerGold, new SCPlayerGold { gold = role.Gold });
            }
            return reply.Add(Opcode.SCPlayerStageResult, result);
        }

        /// <summary>The 3-star reward of a stage, once: StarThreeAwardType 1 gold, else diamond (its count).</summary>
        Reply ReceiveStageReward(Request r)
        {
            int id = r.Body<CSReceiveStageRewards>().id;
            var record = r.Role?.Stages.FirstOrDefault(s => s.id == id);
            if (record == null || record.star < 3 || record.received != 0) return new Reply().Error(NoReward);
            record.received = 1;
            var stage = Rows("Stage")[id.ToString()];
            var reply = new Reply().Add(Opcode.SCPlayerStageData, record);
            if (stage[7] == "1")
            {
                r.Role.Gold += int.Parse(stage[8]);
                return reply.Add(Opcode.SCPlayerGold, new SCPlayerGold { gold = r.Role.Gold });
            }
            r.Role.Diamond += int.Parse(stage[8]);
            return reply.Add(Opcode.SCPlayerDiamond, new SCPlayerDiamond { diamond = r.Role.Diamond });
        }

        /// <summary>Learns a skill of the role's career (RoleTable) not learned yet: for its gold at
        /// its level (SkillTable Gold, NeedLevel), or for its diamonds at any level.</summary>
        Reply LearnSkill(Request r, int id, bool diamond)
        {
            var role = r.Role;
            if (!Rows("SkillTable").TryGetValue(id.ToString(), out var skill) || role == null || !Ints(Cell("RoleTable", role.Data.career, 17)).Contains(id) || role.Skills.skills.Contains(id)) return new Reply().Error(CannotDo);
            int gold = int.Parse(skill[8]), needLevel = int.Parse(skill[35]), diamonds = int.Parse(skill[36]);
            var reply = new Reply();
            if (diamond)
            {
                if (diamonds <= 0) return reply.Error(CannotDo);
                if (role.Diamond < diamonds) return reply.Error(DiamondShort);
                role.Diamond -= diamonds;
                reply.Add(Opcode.SCPlayerDiamond, new SCPlayerDiamond { diamond = role.Diamond });
            }
            else
            {
                if (role.Exp.level < needLevel) return reply.Error(LevelShort);
                if (role.Gold < gold) return reply.Error(GoldShort);
                role.Gold -= gold;
                reply.Add(Opcode.SCPlayerGold, new SCPlayerGold { gold = role.Gold });
            }
            role.Skills.skills.Add(id);
            return reply.Add(Opcode.SCPlayerSkill, role.Skills);
        }

        /// <summary>The skill slots as saved: learned skills only.</summary>
        Reply UseSkillSet(Request r)
        {
            var slots = r.Body<CSUseSkillSet>().slots;
            if (slots.Any(s => !r.Role.Skills.skills.Contains(s.value))) return new Reply().Error(CannotDo);
            r.Role.SkillSlots.positions.Clear();
            r.Role.SkillSlots.positions.AddRange(slots);
            return new Reply().Add(Opcode.SCPlayerSkillPositoin, r.Role.SkillSlots);
        }

        /// <summary>The auto-battle setting as sent.</summary>
        Reply AutoBattle(Request r)
        {
            var m = r.Body<CSPlayerAutoBattle>();
            r.Role.AutoBattle = new SCPlayerAutoBattle { useSkill = m.useSkill };
            r.Role.AutoBattle.sellItems.AddRange(m.sellItems);
            return new Reply().Add(Opcode.SCPlayerAutoBattle, r.Role.AutoBattle);
        }

        /// <summary>The next badge (Medal table) when its conditions are met (UpCondition), for its gold
        /// and diamonds (UpCoin, UpDiamond); its ability goes into the role's attributes.</summary>
        Reply MedalUpgrade(Request r)
        {
            var role = r.Role;
            if (!Rows("Medal").TryGetValue((role.Medal + 1).ToString(), out var next)) return new Reply().Error(CannotDo);
            if (Pairs(next[2]).Any(c => AchievementCount(role, c.key) < c.value)) return new Reply().Error(BadgeCondition);
            int gold = int.Parse(next[3]), diamond = int.Parse(next[4]);
            if (role.Gold < gold) return new Reply().Error(GoldShort);
            if (role.Diamond < diamond) return new Reply().Error(DiamondShort);
            role.Gold -= gold;
            role.Diamond -= diamond;
            role.Medal++;
            return Attributes(role, new Reply().Add(Opcode.SCPlayerGold, new SCPlayerGold { gold = role.Gold })
                              .Add(Opcode.SCPlayerDiamond, new SCPlayerDiamond { diamond = role.Diamond })
                              .Add(Opcode.SCPlayerMedal, new SCPlayerMedal { medal = role.Medal }));
        }

        /// <summary>A badge condition's count of an achievement type, as the client's TaskPool counts it:
        /// 2 the level, 3 the highest open stage, 6 all intensify levels, 16 the 3-star stages, else the
        /// type's progress.</summary>
        static int AchievementCount(Role role, int type)
        {
            switch (type)
            {
                case 2: return role.Exp.level;
                case 3: return role.Stages.Select(s => s.star >= 2 ? s.id + 1 : s.id).DefaultIfEmpty(1).Max();
                case 6: return role.Body.intensify.Sum(k => k.value);
                case 16: return role.Stages.Count(s => s.star >= 3);
                default: return role.Achievements.FirstOrDefault(a => a.type == type)?.value ?? 0;
            }
        }

        /// <summary>Adds exp and raises the level while the exp reaches the level's cap (LevelExp); at the
        /// table's last level the exp stops short of its cap, as the client's UserData.CurExp takes none
        /// at the cap.</summary>
        static void AddExp(Role role, int exp, Reply reply)
        {
            var levels = Rows("LevelExp");
            role.Exp.exp += exp;
            for (int cap; levels.TryGetValue(role.Exp.level.ToString(), out var row) && role.Exp.exp >= (cap = int.Parse(row[1]));)
            {
                if (!levels.ContainsKey((role.Exp.level + 1).ToString())) { role.Exp.exp = cap - 1; break; }
                role.Exp.exp -= cap;
                role.Data.level = ++role.Exp.level;
            }
            reply.Add(Opcode.SCPlayerExp, role.Exp);
        }
    }
}
