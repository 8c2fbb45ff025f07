using System.IO;
using System.Linq;
using S1;
using Xunit;

public class ProtocolTests
{
    /// <summary>
    /// The same serializer builds both the part payloads and the outer DownMessage.
    /// </summary>
    static byte[] Bytes(object o)
    {
        using (var m = new MemoryStream()) { Opcode.Serialize(m, o); return m.ToArray(); }
    }

    [Fact]
    public void DownMessagePartsRoundTripThroughOpcode()
    {
        var equip = new SCPlayerEquip { id = "e1", itemId = 3001, level = 4, containerType = ContainerType.Store };
        equip.gems.Add(new KIVIStruct { key = 1, value = 7 });
        equip.attrs.Add(new KIVIStruct { key = 2, value = 9 });
        var account = new SCAccountData { limit = 3 };
        account.datas.Add(new SCPlayerData { name = "hero" });
        var gold = new SCPlayerGold { gold = 250 };
        var down = new DownMessage { id = Opcode.CSPlayerLogin, order = 12 };
        foreach (var (id, part) in new (int, object)[] { (Opcode.SCPlayerEquip, equip), (Opcode.SCAccountData, account), (Opcode.SCPlayerGold, gold), (Opcode.SCPlayerGold, new SCPlayerGold { gold = 5 }) })
        {
            // dataId and data are parallel lists: dataId[i] names the type of data[i].
            down.dataId.Add(id);
            down.data.Add(Bytes(part));
        }

        Opcode op = Opcode.GetInstance(new MemoryStream(Bytes(down)));

        Assert.Equal(Opcode.CSPlayerLogin, op.MessageId);
        Assert.Equal(12, op.Order);
        var e = op.Get<SCPlayerEquip>(Opcode.SCPlayerEquip).Single();
        Assert.Equal(("e1", 3001, 4, ContainerType.Store), (e.id, e.itemId, e.level, e.containerType));
        Assert.Equal(7, e.gems.Single().value);
        Assert.Equal(9, e.attrs.Single().value);
        var a = op.Get<SCAccountData>(Opcode.SCAccountData).Single();
        Assert.Equal(3, a.limit);
        Assert.Equal("hero", a.datas.Single().name);
        // Two parts share the gold id. Get must return both, in the order they were added.
        Assert.Equal(new[] { 250, 5 }, op.Get<SCPlayerGold>(Opcode.SCPlayerGold).Select(g => g.gold));
    }

    [Fact]
    public void UnknownFieldSurvivesReadAndWrite()
    {
        // field 9, varint 150, is not part of SCPlayerGold
        byte[] wire = Bytes(new SCPlayerGold { gold = 42 }).Concat(new byte[] { 0x48, 0x96, 0x01 }).ToArray();

        var read = Opcode.Deserialize<SCPlayerGold>(new MemoryStream(wire));

        Assert.Equal(42, read.gold);
        // The unknown field must be kept and written back after the known ones, so the output
        // equals the input byte for byte.
        Assert.Equal(wire, Bytes(read));
    }
}
