// Stand-in for the game server: the home city (J15-J20). Blacksmith (resolve, upgrade, recast, clean),
// gems (punch, inlay, remove, compose), the goblin market, the mall and the gold exchange, applied
// plainly to the role's items, equipment, gold and diamond; costs and goods come from the client's tables.
using System;
using System.Collections.Generic;
using System.Linq;
using S1;

namespace GameServer
{
    public partial class Role
    {
        public readonly SCPlayerShop Shop = new SCPlayerShop();
    }

    public partial class ServerState
    {
        // Error codes (zh_CN.txt keys).
        const int CityGoldShort = 1501, CityDiamondShort = 1502, CityItemShort = 1503, CityNoSuchThing = 1504, CityLimit = 1505;

        readonly Random cityRandom = new Random(1);
        int cityNextId = 1;

        partial void RegisterCity()
        {
            handlers[10025] = Resolve;
            handlers[10020] = Upgrade;
            handlers[10018] = r => { var m = r.Body<CSEquipRecast>(); return Refine(r.Role, m.itemInstanceId, m.attributeId, m.isSkill, true, false); };
            handlers[10019] = r => { var m = r.Body<CSEquipClear>(); return Refine(r.Role, m.itemInstanceId, m.attributeId, m.isSkill, false, m.advanced); };
            handlers[10024] = Punch;
            handlers[10022] = Inlay;
            handlers[10023] = Demount;
            handlers[10021] = Compose;
            handlers[10030] = ResetMarket;
            handlers[10029] = BuyMarketItem;
            handlers[10041] = BuyProp;
            handlers[10042] = r => BuyFunction(r.Role, r.Body<CSBuyItemFromNormalShop>().id);
            handlers[10048] = r => ExchangeGold(r.Role, 1);
            handlers[10049] = r => ExchangeGold(r.Role, int.MaxValue);
        }

        /// <summary>The start-up part of the city: the mall functions bought.</summary>
        partial void EnterGameCity(Role role, Reply reply) => reply.Add(Opcode.SCPlayerShop, role.Shop);

        static int[] CityInts(string cell) => cell.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
        static int CityTier(int[] list, int level) => list[Math.Min(level / 10, list.Length - 1)];
        static int CityQuality(SCPlayerEquip e) => int.Parse(Rows("Equip")[e.itemId.ToString()][8]);
        static SCPlayerItemPosition CityPosition(string id, int number) => new SCPlayerItemPosition { id = id, type = ContainerType.Bag, number = number };
        static SCPlayerEquip CityEquip(Role role, string id) => role.Equips.FirstOrDefault(e => e.id == id);
        int CityItemCount(Role role, int itemId) => role.Items.Where(i => i.itemId == itemId && i.containerType == ContainerType.Bag).Sum(i => i.number);

        static Reply CityMoney(Role role, Reply reply) => reply.Add(Opcode.SCPlayerGold, new SCPlayerGold { gold = role.Gold }).Add(Opcode.SCPlayerDiamond, new SCPlayerDiamond { diamond = role.Diamond });

        /// <summary>A value drawn within a ValuePropLibrary row's range for the level (the top when asked).</summary>
        int DrawValue(string[] prop, int level, bool top)
        {
            var range = prop[5].Split(',').Select(b => b.Split(':').Select(int.Parse).ToArray()).ToArray();
            var band = range[Math.Min(level / 10, range.Length - 1)];
            return top ? band[1] : cityRandom.Next(band[0], band[1] + 1);
        }

        /// <summary>A new piece of equipment in the bag, with as many bonus attributes as its Equip row
        /// says, drawn from the ValuePropLibrary rows it names.</summary>
        Reply CityGiveEquip(Role role, int itemId, Reply reply)
        {
            var row = Rows("Equip")[itemId.ToString()];
            var e = new SCPlayerEquip { id = "E" + role.Data.id + "_" + cityNextId++, itemId = itemId, level = 1, containerType = ContainerType.Bag };
            var props = CityInts(row[21]).Select(id => Rows("ValuePropLibrary")[id.ToString()]).OrderBy(c => cityRandom.Next()).ToList();
            foreach (var prop in props.Take(cityRandom.Next(int.Parse(row[19]), int.Parse(row[20]) + 1)))
                (prop[1] == "1" ? e.attrs : e.skills).Add(new KIVIStruct { key = int.Parse(prop[prop[1] == "1" ? 2 : 3]), value = DrawValue(prop, e.level, false) });
            role.Equips.Add(e);
            return reply.Add(Opcode.SCPlayerEquip, e).Add(Opcode.SCShowItem, new SCShowItem { id = itemId, number = 1, instanceId = e.id });
        }

        /// <summary>Takes items from the bag; false when there are too few.</summary>
        bool CityTakeItem(Role role, int itemId, int number, Reply reply)
        {
            if (CityItemCount(role, itemId) < number) return false;
            foreach (var item in role.Items.Where(i => i.itemId == itemId && i.containerType == ContainerType.Bag).ToList())
            {
                int n = Math.Min(number, item.number);
                item.number -= n;
                number -= n;
                if (item.number == 0) role.Items.Remove(item);
                reply.Add(Opcode.SCPlayerItemPosition, CityPosition(item.id, item.number));
                if (number == 0) break;
            }
            return true;
        }

        /// <summary>Each piece leaves the bag and gives the gold and items its Equip row names.</summary>
        Reply Resolve(Request r)
        {
            var role = r.Role;
            var reply = new Reply();
            foreach (var e in r.Body<CSEquipResolve>().itemIds.Select(id => CityEquip(role, id)).Where(e => e != null && e.containerType == ContainerType.Bag).ToList())
            {
                var row = Rows("Equip")[e.itemId.ToString()];
                role.Equips.Remove(e);
                reply.Add(Opcode.SCPlayerItemPosition, CityPosition(e.id, 0));
                role.Gold += int.Parse(row[12]);
                foreach (var pair in row[13].Split(',', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(':')))
                    Give(role, int.Parse(pair[0]), int.Parse(pair[1]), reply);
            }
            return CityMoney(role, reply);
        }

        /// <summary>The piece goes up to the next ten levels for the EquipUpgrade row of its quality: the
        /// material and gold of its level's tier, and the diamond when its bonus attributes are kept
        /// (without it they are dropped).</summary>
        Reply Upgrade(Request r)
        {
            var m = r.Body<CSEquipUpGrade>();
            var role = r.Role;
            var e = CityEquip(role, m.itemInstanceId);
            if (e == null || !Rows("EquipUpgrade").TryGetValue(CityQuality(e).ToString(), out var row)) return new Reply().Error(CityNoSuchThing);
            int gold = CityTier(CityInts(row[4]), e.level), number = CityTier(CityInts(row[3]), e.level), diamond = m.saveAttribute ? int.Parse(row[1]) : 0;
            if (role.Gold < gold) return new Reply().Error(CityGoldShort);
            if (role.Diamond < diamond) return new Reply().Error(CityDiamondShort);
            var reply = new Reply();
            if (!CityTakeItem(role, int.Parse(row[2]), number, reply)) return new Reply().Error(CityItemShort);
            role.Gold -= gold;
            role.Diamond -= diamond;
            e.level = (e.level / 10 + 1) * 10;
            if (!m.saveAttribute) { e.attrs.Clear(); e.skills.Clear(); }
            return CityMoney(role, reply.Add(Opcode.SCPlayerEquip, e));
        }

        /// <summary>Recast (EquipRecast row, diamond) turns the bonus attribute into another one of the
        /// ValuePropLibrary; clean (EquipClear row: gold by level, or diamond when advanced) draws its
        /// value again within the library's range for the piece's level, advanced takes the top.</summary>
        Reply Refine(Role role, string id, int attributeId, bool isSkill, bool recast, bool advanced)
        {
            var e = CityEquip(role, id);
            var list = e == null ? null : isSkill ? e.skills : e.attrs;
            var attr = list?.FirstOrDefault(k => k.key == attributeId);
            if (attr == null || !Rows(recast ? "EquipRecast" : "EquipClear").TryGetValue(CityQuality(e).ToString(), out var row)) return new Reply().Error(CityNoSuchThing);
            int gold = recast || advanced ? 0 : int.Parse(row[1]) + e.level / 10 * int.Parse(row[2]), diamond = recast ? int.Parse(row[1]) : advanced ? int.Parse(row[4]) : 0;
            if (role.Gold < gold) return new Reply().Error(CityGoldShort);
            if (role.Diamond < diamond) return new Reply().Error(CityDiamondShort);
            var props = Rows("ValuePropLibrary").Values.Where(c => c[1] == "1" && !isSkill || c[1] != "1" && isSkill).ToList();
            var prop = recast ? props.Where(c => list.All(k => k.key.ToString() != c[isSkill ? 3 : 2])).OrderBy(c => cityRandom.Next()).FirstOrDefault()
                              : props.FirstOrDefault(c => c[isSkill ? 3 : 2] == attributeId.ToString());
            if (prop == null) return new Reply().Error(CityNoSuchThing);
            role.Gold -= gold;
            role.Diamond -= diamond;
            attr.key = int.Parse(prop[isSkill ? 3 : 2]);
            attr.value = DrawValue(prop, e.level, advanced);
            return CityMoney(role, new Reply().Add(Opcode.SCPlayerEquip, e));
        }

        /// <summary>The next hole takes one of the material that design value 3 (first hole) or 4 names.</summary>
        Reply Punch(Request r)
        {
            var role = r.Role;
            var e = CityEquip(role, r.Body<CSEquipPunch>().equipId);
            if (e == null || e.punchNumber >= int.Parse(Rows("Equip")[e.itemId.ToString()][14])) return new Reply().Error(CityNoSuchThing);
            var reply = new Reply();
            if (!CityTakeItem(role, int.Parse(Rows("GameDesign")[(3 + e.punchNumber).ToString()][2]), 1, reply)) return new Reply().Error(CityItemShort);
            e.punchNumber++;
            return reply.Add(Opcode.SCPlayerEquip, e);
        }

        /// <summary>A gem from the bag goes into an empty drilled hole.</summary>
        Reply Inlay(Request r)
        {
            var m = r.Body<CSGemInlayToEquip>();
            var e = CityEquip(r.Role, m.equipId);
            if (e == null || m.position < 0 || m.position >= e.punchNumber || e.gems.Any(g => g.key == m.position)) return new Reply().Error(CityNoSuchThing);
            var reply = new Reply();
            if (!CityTakeItem(r.Role, m.gemId, 1, reply)) return new Reply().Error(CityItemShort);
            e.gems.Add(new KIVIStruct { key = m.position, value = m.gemId });
            return Attributes(r.Role, reply.Add(Opcode.SCPlayerEquip, e));
        }

        /// <summary>The gem goes back to the bag for the removal gold of its Gem row.</summary>
        Reply Demount(Request r)
        {
            var m = r.Body<CSGemDemount>();
            var role = r.Role;
            var e = CityEquip(role, m.equipId);
            var gem = e?.gems.FirstOrDefault(g => g.key == m.position);
            if (gem == null) return new Reply().Error(CityNoSuchThing);
            int gold = int.Parse(Rows("Gem")[gem.value.ToString()][13]);
            if (role.Gold < gold) return new Reply().Error(CityGoldShort);
            role.Gold -= gold;
            e.gems.Remove(gem);
            return Attributes(role, CityMoney(role, Give(role, gem.value, 1, new Reply().Add(Opcode.SCPlayerEquip, e))));
        }

        /// <summary>Each time, the Gem row's number of gems and gold make one of its next gem.</summary>
        Reply Compose(Request r)
        {
            var m = r.Body<CSGemSynthetic>();
            var role = r.Role;
            if (!Rows("Gem").TryGetValue(m.itemId.ToString(), out var row) || row[11] == "0" || m.times < 1) return new Reply().Error(CityNoSuchThing);
            int number = int.Parse(row[8]) * m.times, gold = int.Parse(row[12]) * m.times;
            if (role.Gold < gold) return new Reply().Error(CityGoldShort);
            var reply = new Reply();
            if (!CityTakeItem(role, m.itemId, number, reply)) return new Reply().Error(CityItemShort);
            role.Gold -= gold;
            return CityMoney(role, Give(role, int.Parse(row[11]), m.times, reply));
        }

        /// <summary>The role's VIP row (Vip.txt, id = level + 1).</summary>
        static string[] CityVipRow(Role role) => Rows("Vip")[(role.Vip.level + 1).ToString()];

        /// <summary>The black market's open slots: its space and one, two or three more from the VIP
        /// levels its row names.</summary>
        public static int BlackMarketSlots(Role role)
        {
            var row = Rows("BlackMarket")["1"];
            return int.Parse(row[1]) + CityInts(row[2]).Count(v => role.Vip.level >= v);
        }

        /// <summary>A manual refresh: the shop (gold) opens all its slots; the black market (diamond)
        /// fills its open slots with items drawn by the rates of its row. The cost grows with the
        /// refreshes made, by the steps of the row.</summary>
        Reply ResetMarket(Request r)
        {
            var role = r.Role;
            var market = role.Market;
            bool shop = r.Body<CSResetMarket>().type == MarketType.Shop;
            var row = Rows(shop ? "Shop" : "BlackMarket")["1"];
            int times = (shop ? market.manuallyResetShopTimes : market.manuallyResetBlackMarketTimes) + 1;
            int at = shop ? 2 : 3;
            var steps = CityInts(row[at]);
            int cost = CityInts(row[at + 1])[Math.Max(0, Array.FindLastIndex(steps, s => times >= s))];
            if ((shop ? role.Gold : role.Diamond) < cost) return new Reply().Error(shop ? CityGoldShort : CityDiamondShort);
            if (shop)
            {
                role.Gold -= cost;
                market.manuallyResetShopTimes = times;
                market.manuallyResetShopTime = Now;
                market.shopItems.Clear();
                market.shopItems.AddRange(Enumerable.Range(0, int.Parse(row[1])));
            }
            else
            {
                role.Diamond -= cost;
                market.manuallyResetBlackMarketTimes = times;
                market.manuallyResetBlackMarketTime = Now;
                market.blackMarket.Clear();
                var rates = row[6].Split(',').Select(p => p.Split(':').Select(int.Parse).ToArray()).ToArray();
                for (int slot = 0; slot < BlackMarketSlots(role); slot++)
                {
                    int roll = cityRandom.Next(rates.Sum(x => x[1]));
                    market.blackMarket.Add(new KIVIStruct { key = slot, value = rates.First(x => (roll -= x[1]) < 0)[0] });
                }
            }
            return CityMoney(role, new Reply().Add(Opcode.SCPlayerMarket, market));
        }

        /// <summary>The shop makes a piece of equipment (an Equip row) for its gold; the black market sells
        /// the slot's item or equipment for the diamond its row names. The slot is then empty.</summary>
        Reply BuyMarketItem(Request r)
        {
            var m = r.Body<CSBuyMarketItem>();
            var role = r.Role;
            var market = role.Market;
            var reply = new Reply();
            if (m.type == MarketType.Shop)
            {
                int gold = int.Parse(Rows("Shop")["1"][7]);
                if (!market.shopItems.Contains(m.position)) return new Reply().Error(CityNoSuchThing);
                if (role.Gold < gold) return new Reply().Error(CityGoldShort);
                role.Gold -= gold;
                market.shopItems.Remove(m.position);
                var rows = Rows("Equip").Keys.ToList();
                CityGiveEquip(role, int.Parse(rows[cityRandom.Next(rows.Count)]), reply);
            }
            else
            {
                var slot = market.blackMarket.FirstOrDefault(k => k.key == m.position);
                if (slot == null) return new Reply().Error(CityNoSuchThing);
                int diamond = int.Parse(Rows("BlackMarket")["1"][7].Split(',').Select(p => p.Split(':')).First(p => p[0] == slot.value.ToString())[1]);
                if (role.Diamond < diamond) return new Reply().Error(CityDiamondShort);
                role.Diamond -= diamond;
                market.blackMarket.Remove(slot);
                if (Rows("Equip").ContainsKey(slot.value.ToString())) CityGiveEquip(role, slot.value, reply);
                else Give(role, slot.value, 1, reply);
            }
            return CityMoney(role, reply.Add(Opcode.SCPlayerMarket, market));
        }

        /// <summary>A mall prop: the ItemShop row's items for its diamond.</summary>
        Reply BuyProp(Request r)
        {
            var role = r.Role;
            if (!Rows("ItemShop").TryGetValue(r.Body<CSBuyItemFromItemShop>().id.ToString(), out var row)) return new Reply().Error(CityNoSuchThing);
            int diamond = int.Parse(row[5]);
            if (role.Diamond < diamond) return new Reply().Error(CityDiamondShort);
            role.Diamond -= diamond;
            return CityMoney(role, Give(role, int.Parse(row[3]), int.Parse(row[4]), new Reply()));
        }

        /// <summary>A mall function: the NormalShop row is bought once for its diamond. (A skill row is
        /// learnt with 10043, the skill request.)</summary>
        Reply BuyFunction(Role role, int id)
        {
            if (!Rows("NormalShop").TryGetValue(id.ToString(), out var row) || role.Shop.items.Contains(id)) return new Reply().Error(CityNoSuchThing);
            int diamond = int.Parse(row[6]);
            if (role.Diamond < diamond) return new Reply().Error(CityDiamondShort);
            role.Diamond -= diamond;
            role.Shop.items.Add(id);
            return CityMoney(role, new Reply().Add(Opcode.SCPlayerShop, role.Shop));
        }

        /// <summary>Diamond for gold (CoinExchange row: gold by level, diamond by the exchange's number),
        /// as many times as asked, within the day's count the VIP row allows and the diamond.</summary>
        Reply ExchangeGold(Role role, int times)
        {
            var row = Rows("CoinExchange")["1"];
            int limit = int.Parse(CityVipRow(role)[4]), done = 0;
            var steps = CityInts(row[3]);
            for (; done < times && role.GoldExchanges < limit; done++)
            {
                int diamond = CityInts(row[4])[Math.Max(0, Array.FindLastIndex(steps, s => role.GoldExchanges + 1 >= s))];
                if (role.Diamond < diamond) break;
                role.Diamond -= diamond;
                role.Gold += CityTier(CityInts(row[2]), role.Exp.level);
                role.GoldExchanges++;
            }
            if (done == 0) return new Reply().Error(role.GoldExchanges >= limit ? CityLimit : CityDiamondShort);
            return CityMoney(role, new Reply().Add(Opcode.SCPlayerGoldExchange, new SCPlayerGoldExchange { times = role.GoldExchanges }));
        }
    }
}
