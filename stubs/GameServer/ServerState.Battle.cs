// Stand-in for the game's servers: the battle area's requests. Stage start and round end (10003,
// 10004), the 3-star stage reward (10015), learning and equipping skills (10011, 10043, 10012),
// the auto-battle setting (10017) and the badge upgrade (10059), applied plainly to the role's
// state with the numbers the tables give.
using System;
using System.Collections.Generic;
using System.IO;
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

        static readonly Dictionary<string, object> tables = new Dictionary<string, object>();

        /// <summary>A table of Assets/Resources/Tables, read by the game's own row class.</summary>
        public static List<T> Table<T>(string name) where T : TabledataRow, new()
        {
            lock (tables)
            {
                if (tables.TryGetValue(name, out var known)) return (List<T>)known;
                string text = File.ReadAllText(Path.Combine(UnityEngine.Application.dataPath, "Resources", "Tables", name + ".txt")).Replace("\"", "");
                var rows = new List<T>();
                foreach (var cells in new TableFile(name).AnalyzeString(text))
                {
                    var row = new T();
                    row.ParseRead(cells);
                    rows.Add(row);
                }
                tables[name] = rows;
                return rows;
            }
        }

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

        /// <summary>The stage's rounds in order, by stage type as the client's MapDescModel has them.</summary>
        static int[] StageRounds(S1.StageType type, int id)
        {
            switch (type)
            {
                case S1.StageType.Titan:
                    return Table<TitanCheckTD>("TitanCheck").Where(t => t.ID == id).Select(t => t.BossID).ToArray();
                case S1.StageType.LegionInvasion:
                    return Table<CorpsCheckTD>("CorpsCheck").Where(t => t.ID == id).SelectMany(t => Ints(t.Rounds)).ToArray();
                default:
                    return Table<StageTD>("Stage").Where(t => t.ID == id).SelectMany(t => Ints(t.Rounds)).ToArray();
            }
        }

        static IEnumerable<int> Ints(string cell) => cell.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse);

        /// <summary>The monsters a round holds: the sum of its waves.</summary>
        static int RoundMonsters(int roundId)
        {
            var td = Table<StageRoundTD>("StageRound").FirstOrDefault(t => t.Id == roundId);
            return td == null ? 0 : new RoundDesc(td).list_WaveData.Sum(w => w.MonsterCount);
        }

        /// <summary>Stars for a won stage from its fight time: within the third condition 3, the
        /// second 2, else 1 (the first condition is the time limit; past it the player dies).</summary>
        public static int Stars(StageTD stage, long useTime)
        {
            var limits = Ints(stage.Conditions).ToArray();
            if (useTime <= limits[2]) return 3;
            if (useTime <= limits[1]) return 2;
            return 1;
        }

        Reply StartBattle(Request r)
        {
            var m = r.Body<CSBattleStart>();
            if (r.Role == null || StageRounds(m.type, m.id).Length == 0) return new Reply().Error(10);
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
                var stage = Table<StageTD>("Stage").First(t => t.ID == m.id);
                result.star = Stars(stage, useTime);
                var record = role.Stages.FirstOrDefault(s => s.id == m.id);
                if (record == null) role.Stages.Add(record = new SCPlayerStageData { id = m.id, useTime = useTime, star = result.star });
                else if (result.star > record.star || (result.star == record.star && useTime < record.useTime)) { record.star = result.star; record.useTime = useTime; }
                reply.Add(Opcode.SCPlayerStageData, record);
                AddExp(role, stage.DropExp, reply);
                role.Gold += stage.DropNormalMoney;
                reply.Add(Opcode.SCPlayerGold, new SCPlayerGold { gold = role.Gold });
            }
            return reply.Add(Opcode.SCPlayerStageResult, result);
        }

        /// <summary>The 3-star reward of a stage, once: StarThreeAwardType 1 gold, else diamond.</summary>
        Reply ReceiveStageReward(Request r)
        {
            int id = r.Body<CSReceiveStageRewards>().id;
            var record = r.Role?.Stages.FirstOrDefault(s => s.id == id);
            if (record == null || record.star < 3 || record.received != 0) return new Reply().Error(11);
            record.received = 1;
            var stage = Table<StageTD>("Stage").First(t => t.ID == id);
            var reply = new Reply().Add(Opcode.SCPlayerStageData, record);
            if (stage.StarThreeAwardType == 1)
            {
                r.Role.Gold += stage.StarThreeAwardCount;
                return reply.Add(Opcode.SCPlayerGold, new SCPlayerGold { gold = r.Role.Gold });
            }
            r.Role.Diamond += stage.StarThreeAwardCount;
            return reply.Add(Opcode.SCPlayerDiamond, new SCPlayerDiamond { diamond = r.Role.Diamond });
        }

        /// <summary>Learns a skill of the role's career (RoleTable) not learned yet: for its gold at
        /// its level (SkillTable Gold, NeedLevel), or for its diamonds at any level.</summary>
        Reply LearnSkill(Request r, int id, bool diamond)
        {
            var role = r.Role;
            var skill = Table<SkillTableTD>("SkillTable").FirstOrDefault(t => t.Id == id);
            var career = Table<RoleTableTD>("RoleTable").FirstOrDefault(t => t.Id == role?.Data.career);
            if (skill == null || career == null || !Ints(career.Skills).Contains(id) || role.Skills.skills.Contains(id)) return new Reply().Error(12);
            var reply = new Reply();
            if (diamond)
            {
                if (skill.Diamond <= 0 || role.Diamond < skill.Diamond) return reply.Error(13);
                role.Diamond -= skill.Diamond;
                reply.Add(Opcode.SCPlayerDiamond, new SCPlayerDiamond { diamond = role.Diamond });
            }
            else
            {
                if (role.Exp.level < skill.NeedLevel || role.Gold < skill.Gold) return reply.Error(13);
                role.Gold -= skill.Gold;
                reply.Add(Opcode.SCPlayerGold, new SCPlayerGold { gold = role.Gold });
            }
            role.Skills.skills.Add(id);
            return reply.Add(Opcode.SCPlayerSkill, role.Skills);
        }

        /// <summary>The skill slots as saved: learned skills only.</summary>
        Reply UseSkillSet(Request r)
        {
            var slots = r.Body<CSUseSkillSet>().slots;
            if (slots.Any(s => !r.Role.Skills.skills.Contains(s.value))) return new Reply().Error(14);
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

        /// <summary>The next badge (Medal table) for its gold and diamonds (UpCoin, UpDiamond).</summary>
        Reply MedalUpgrade(Request r)
        {
            var role = r.Role;
            var next = Table<MedalTD>("Medal").FirstOrDefault(t => t.Id == role.Medal + 1);
            if (next == null || role.Gold < next.UpCoin || role.Diamond < next.UpDiamond) return new Reply().Error(15);
            role.Gold -= next.UpCoin;
            role.Diamond -= next.UpDiamond;
            role.Medal = next.Id;
            return new Reply().Add(Opcode.SCPlayerGold, new SCPlayerGold { gold = role.Gold })
                              .Add(Opcode.SCPlayerDiamond, new SCPlayerDiamond { diamond = role.Diamond })
                              .Add(Opcode.SCPlayerMedal, new SCPlayerMedal { medal = role.Medal });
        }

        /// <summary>Adds exp and raises the level while the exp reaches the level's cap (LevelExp).</summary>
        static void AddExp(Role role, int exp, Reply reply)
        {
            role.Exp.exp += exp;
            var caps = Table<LevelExpTD>("LevelExp");
            for (var cap = caps.FirstOrDefault(c => c.Id == role.Exp.level); cap != null && role.Exp.exp >= cap.Exp; cap = caps.FirstOrDefault(c => c.Id == role.Exp.level))
            {
                role.Exp.exp -= cap.Exp;
                role.Data.level = ++role.Exp.level;
            }
            reply.Add(Opcode.SCPlayerExp, role.Exp);
        }
    }
}
