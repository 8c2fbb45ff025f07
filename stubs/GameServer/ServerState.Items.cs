// Stand-in for the game server: role equipment and bag (J12, J13). Intensify, wear, unwear, use,
// sell, batch sell, store / take, tidy and bag expansion, applied plainly to the role's items,
// equipment, gold and diamond; costs and values come from the client's tables.
using System;
using System.Collections.Generic;
using System.Linq;
using S1;

namespace GameServer
{
    public partial class Role
    {
        public int BagEnlargeTimes;
    }

    public partial class ServerState
    {
        partial void RegisterItems()
        {
            handlers[10007] = r => Intensify(r, new[] { r.Body<CSIntensify>().position });
            handlers[10006] = r => Intensify(r, Enumerable.Range(1, 10).Where(p => IntensifyLevel(r.Role, p) < r.Role.Exp.level).ToArray());
            handlers[10008] = Wear;
            handlers[10009] = r => UnWear(r.Role, r.Role.Equips.FirstOrDefault(e => e.containerType == ContainerType.Body && EquipPosition(e) == r.Body<CSUnEquip>().position), new Reply());
            handlers[10031] = UseItem;
            handlers[10013] = r => Sell(r.Role, new[] { (r.Body<CSSellItem>().id, r.Body<CSSellItem>().number) });
            handlers[10014] = r => Sell(r.Role, r.Role.Equips.Where(e => e.containerType == ContainerType.Bag && EquipRow(e.itemId)[8] == r.Body<CSSellItemByQuality>().quality.ToString()).Select(e => (e.id, 1)).ToArray());
            handlers[10038] = MoveItem;
            handlers[10064] = r => PackUp(r.Role, r.Body<CSPackUp>().type, new Reply());
            handlers[10005] = BagIncrease;
        }

        // Error codes (zh_CN.txt keys).
        const int GoldShort = 1201, NoSuchItem = 1202, ContainerFull = 1203, DiamondShort = 1204;

        static string[] EquipRow(int itemId) => Rows("Equip")[itemId.ToString()];
        static int EquipPosition(SCPlayerEquip e) => int.Parse(EquipRow(e.itemId)[6]);
        static int IntensifyLevel(Role role, int position) => role.Body.intensify.FirstOrDefault(k => k.key == position)?.value ?? 0;
        /// <summary>The Intensify row of a level: level, effect percent, money type, cost.</summary>
        static string[] IntensifyRow(int level) => Rows("Intensify").Values.FirstOrDefault(c => c[1] == level.ToString());

        static SCPlayerItemPosition Position(string id, ContainerType type, int number) => new SCPlayerItemPosition { id = id, type = type, number = number };

        /// <summary>Each position goes up one intensify level for the Intensify row's cost in gold, while
        /// the gold lasts.</summary>
        Reply Intensify(Request r, int[] positions)
        {
            var role = r.Role;
            int done = 0;
            foreach (int position in positions)
            {
                int level = IntensifyLevel(role, position);
                var row = IntensifyRow(level);
                if (row == null || IntensifyRow(level + 1) == null) continue;
                if (role.Gold < int.Parse(row[4])) { if (done == 0) return new Reply().Error(GoldShort); break; }
                role.Gold -= int.Parse(row[4]);
                var kv = role.Body.intensify.FirstOrDefault(k => k.key == position);
                if (kv == null) role.Body.intensify.Add(kv = new KIVIStruct { key = position });
                kv.value = level + 1;
                done++;
            }
            return Attributes(role, new Reply().Add(Opcode.SCPlayerBody, role.Body).Add(Opcode.SCPlayerGold, new SCPlayerGold { gold = role.Gold }));
        }

        /// <summary>The role's attributes: its career's (RoleTable), its badge's ability (Medal) and each
        /// worn equipment's, the base one raised by its position's intensify effect; the fighting
        /// capacity is their power.</summary>
        Reply Attributes(Role role, Reply reply)
        {
            var sum = new Dictionary<int, int>();
            var worn = role.Equips.Where(e => e.containerType == ContainerType.Body)
                .SelectMany(e => EquipAttributes(e, int.Parse(IntensifyRow(IntensifyLevel(role, EquipPosition(e)))?[2] ?? "0")));
            foreach (var k in Pairs(Rows("RoleTable")[role.Data.career.ToString()][7]).Concat(Pairs(Rows("Medal")[role.Medal.ToString()][8])).Concat(worn))
                sum[k.key] = (sum.TryGetValue(k.key, out int v) ? v : 0) + k.value;
            role.Attribute.attributes.Clear();
            role.Attribute.attributes.AddRange(sum.Select(kv => new KIVIStruct { key = kv.Key, value = kv.Value }));
            role.Attribute.fightingCapacity = Power(role.Attribute.attributes);
            return reply.Add(Opcode.SCPlayerAttribute, role.Attribute);
        }

        /// <summary>"key:value,..." cells as pairs.</summary>
        static IEnumerable<KIVIStruct> Pairs(string cell) => cell.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(':')).Select(p => new KIVIStruct { key = int.Parse(p[0]), value = int.Parse(p[1]) });

        /// <summary>An equipment's attributes: its base attribute at its level (BasePropLibrary), raised
        /// by an effect percent, its bonus attributes and its gems' parts.</summary>
        static IEnumerable<KIVIStruct> EquipAttributes(SCPlayerEquip e, int effect)
        {
            var prop = Rows("BasePropLibrary")[EquipRow(e.itemId)[15]];
            var values = prop[4].Split(',');
            return e.attrs.Prepend(new KIVIStruct { key = int.Parse(prop[1]), value = int.Parse(values[Math.Min(e.level / 10, values.Length - 1)]) * (100 + effect) / 100 })
                .Concat(e.gems.Select(g => GemAttribute(e, g.value)));
        }

        /// <summary>The part of a gem's row (Gem) that the piece's type takes, as the client's tips show
        /// it: helmet, clothes and shoes the defence part, belt and trousers the life part, the others
        /// the attack part.</summary>
        static KIVIStruct GemAttribute(SCPlayerEquip e, int gemId)
        {
            var gem = Rows("Gem")[gemId.ToString()];
            int type = int.Parse(EquipRow(e.itemId)[5]), column = type is 13 or 14 or 16 ? 16 : type is 11 or 15 ? 18 : 14;
            return new KIVIStruct { key = int.Parse(gem[column]), value = int.Parse(gem[column + 1]) };
        }

        /// <summary>The fighting capacity of attributes: each value times the coefficient (Value) and the
        /// career factor (CareerValue) of the FightingPower row of the attribute's type (AttributeIDTable).</summary>
        static int Power(IEnumerable<KIVIStruct> attributes) => (int)attributes.Sum(k =>
        {
            var row = Rows("FightingPower")[Rows("AttributeIDTable")[k.key.ToString()][2]];
            return k.value * int.Parse(row[1]) * float.Parse(row[4], System.Globalization.CultureInfo.InvariantCulture);
        });

        Reply Wear(Request r)
        {
            var role = r.Role;
            var equip = role.Equips.FirstOrDefault(e => e.id == r.Body<CSEquip>().id && e.containerType != ContainerType.Body);
            if (equip == null) return new Reply().Error(NoSuchItem);
            var reply = new Reply();
            var worn = role.Equips.FirstOrDefault(e => e.containerType == ContainerType.Body && EquipPosition(e) == EquipPosition(equip));
            if (worn != null) { worn.containerType = equip.containerType; reply.Add(Opcode.SCPlayerItemPosition, Position(worn.id, worn.containerType, 1)); }
            equip.containerType = ContainerType.Body;
            return Attributes(role, reply.Add(Opcode.SCPlayerItemPosition, Position(equip.id, ContainerType.Body, 1)));
        }

        Reply UnWear(Role role, SCPlayerEquip equip, Reply reply)
        {
            if (equip == null) return reply.Error(NoSuchItem);
            if (BagFull(role, 1)) return reply.Error(ContainerFull);
            equip.containerType = ContainerType.Bag;
            return Attributes(role, reply.Add(Opcode.SCPlayerItemPosition, Position(equip.id, ContainerType.Bag, 1)));
        }

        bool BagFull(Role role, int adding) => role.Items.Count(i => i.containerType == ContainerType.Bag) + role.Equips.Count(e => e.containerType == ContainerType.Bag) + adding > role.BagSpace;

        /// <summary>Using an item takes it; what it grants is its OpenResult cell, "itemId:number,...".</summary>
        Reply UseItem(Request r)
        {
            var role = r.Role;
            var m = r.Body<CSUseItem>();
            var item = role.Items.FirstOrDefault(i => i.id == m.id && i.containerType == ContainerType.Bag);
            if (item == null || m.number < 1 || item.number < m.number || Rows("ItemPropertyTable")[item.itemId.ToString()][14] != "TRUE") return new Reply().Error(NoSuchItem);
            var grants = Rows("ItemPropertyTable")[item.itemId.ToString()][15].Split(',', StringSplitOptions.RemoveEmptyEntries).Select(g => g.Split(':')).ToList();
            if (item.number > m.number && BagFull(role, grants.Count)) return new Reply().Error(ContainerFull);
            var reply = new Reply();
            Take(role, item, m.number, reply);
            foreach (var g in grants) Give(role, int.Parse(g[0]), int.Parse(g[1]) * m.number, reply);
            return reply;
        }

        static void Take(Role role, SCPlayerItem item, int number, Reply reply)
        {
            item.number -= number;
            if (item.number == 0) role.Items.Remove(item);
            reply.Add(Opcode.SCPlayerItemPosition, Position(item.id, item.containerType, item.number));
        }

        /// <summary>A sale takes the items from the bag and adds their sell gold (Equip / ItemPropertyTable).</summary>
        Reply Sell(Role role, (string id, int number)[] sales)
        {
            var reply = new Reply();
            foreach (var (id, number) in sales)
            {
                var equip = role.Equips.FirstOrDefault(e => e.id == id && e.containerType == ContainerType.Bag);
                var item = role.Items.FirstOrDefault(i => i.id == id && i.containerType == ContainerType.Bag);
                if (equip != null && number == 1)
                {
                    role.Equips.Remove(equip);
                    role.Gold += int.Parse(EquipRow(equip.itemId)[11]);
                    reply.Add(Opcode.SCPlayerItemPosition, Position(id, ContainerType.Bag, 0));
                }
                else if (item != null && number > 0 && number <= item.number && Rows("ItemPropertyTable")[item.itemId.ToString()][8] == "TRUE")
                {
                    role.Gold += int.Parse(Rows("ItemPropertyTable")[item.itemId.ToString()][9]) * number;
                    Take(role, item, number, reply);
                }
                else return reply.Error(NoSuchItem);
            }
            return reply.Add(Opcode.SCPlayerGold, new SCPlayerGold { gold = role.Gold });
        }

        /// <summary>Moves a number of an item between bag and store; a part of a stack becomes a new
        /// stack there (tidying joins stacks).</summary>
        Reply MoveItem(Request r)
        {
            var role = r.Role;
            var m = r.Body<CSMoveItem>();
            var target = m.source == ContainerType.Bag ? ContainerType.Store : ContainerType.Bag;
            int space = target == ContainerType.Bag ? role.BagSpace : role.StoreSpace;
            if (role.Items.Count(i => i.containerType == target) + role.Equips.Count(e => e.containerType == target) >= space) return new Reply().Error(ContainerFull);
            var equip = role.Equips.FirstOrDefault(e => e.id == m.id && e.containerType == m.source);
            var item = role.Items.FirstOrDefault(i => i.id == m.id && i.containerType == m.source);
            if (equip != null) equip.containerType = target;
            else if (item == null || m.number < 1 || m.number > item.number) return new Reply().Error(NoSuchItem);
            else if (m.number == item.number) item.containerType = target;
            else
            {
                var reply = new Reply();
                Take(role, item, m.number, reply);
                var stack = new SCPlayerItem { id = "I" + (nextId++), itemId = item.itemId, number = m.number, containerType = target };
                role.Items.Add(stack);
                return reply.Add(Opcode.SCPlayerItem, stack);
            }
            return new Reply().Add(Opcode.SCPlayerItemPosition, Position(m.id, target, equip != null ? 1 : item.number));
        }

        /// <summary>Tidying joins the stacks of one item in the container, up to its overlay limit.</summary>
        static Reply PackUp(Role role, ContainerType type, Reply reply)
        {
            foreach (var group in role.Items.Where(i => i.containerType == type).GroupBy(i => i.itemId).ToList())
            {
                int limit = int.Parse(Rows("ItemPropertyTable").TryGetValue(group.Key.ToString(), out var row) ? row[10] : "1");
                var stacks = group.ToList();
                int total = stacks.Sum(s => s.number);
                foreach (var s in stacks)
                {
                    int number = Math.Min(total, limit);
                    total -= number;
                    if (s.number == number) continue;
                    s.number = number;
                    if (number == 0) role.Items.Remove(s);
                    reply.Add(Opcode.SCPlayerItemPosition, Position(s.id, type, number));
                }
            }
            return reply;
        }

        /// <summary>An expansion (at most design value 6 times) costs (times + 1) x design value 5 diamonds
        /// and adds design value 5 (BagExtendIncrease) bag places.</summary>
        Reply BagIncrease(Request r)
        {
            var role = r.Role;
            int span = int.Parse(Rows("GameDesign")["5"][2]);
            int cost = (role.BagEnlargeTimes + 1) * span;
            if (role.BagEnlargeTimes >= int.Parse(Rows("GameDesign")["6"][2])) return new Reply().Error(ContainerFull);
            if (role.Diamond < cost) return new Reply().Error(DiamondShort);
            role.Diamond -= cost;
            role.BagEnlargeTimes++;
            role.BagSpace += span;
            return new Reply().Add(Opcode.SCPlayerContainerSpaceData, new SCPlayerContainerSpaceData { type = 1, space = role.BagSpace, enlargeTimes = role.BagEnlargeTimes })
                .Add(Opcode.SCPlayerDiamond, new SCPlayerDiamond { diamond = role.Diamond });
        }
    }
}
