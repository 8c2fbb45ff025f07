/// <summary>
/// Flattens three kinds of stage source into one shape: MapDesc, TitanCheckData and CorpsCheckData
/// each have a constructor that copies their fields across. For titan and corps sources, the star
/// conditions and awards are zeroed, and their hit-back, weight and back-scale columns go into the
/// restore-ball fields. arr_RoundID takes the source's array reference, except for a titan, which
/// gets a new one-element array holding BossID.
/// </summary>
public class MapDescModel{

	public int ID;
	public string Name;
	public int LevelMin;
	public int LevelMax;
	public string MeshName;

	public float StarOneCondition;
	public float StarTwoCondition;
	public float StarThreeCondition;
	public int StarThreeAwardType;
	public int StarThreeAwardCount;

	/// <summary>地图内 关卡数据Id</summary>
	public int[] arr_RoundID;

	public int DropExp;
	public int DropNormalMoney;

    public float DropRestoreBallRate;
    public float HPBallRate;
    public float MPBallRate;
    public float HPBallPercent;
    public float MPBallPercent;

    public MapDescModel(MapDesc desc)
	{
		ID = desc.ID;
		Name = desc.Name;
		LevelMin = desc.LevelMin;
		LevelMax = desc.LevelMax;
		MeshName = desc.MeshName;

		StarOneCondition = desc.StarOneCondition;
		StarTwoCondition = desc.StarTwoCondition;
		StarThreeCondition = desc.StarThreeCondition;
		StarThreeAwardType = desc.StarThreeAwardType;
		StarThreeAwardCount = desc.StarThreeAwardCount;

		// This is the same array reference the MapDesc holds, so a change to an element shows in
		// both.
		arr_RoundID = desc.arr_RoundID;

		DropExp = desc.DropExp;
		DropNormalMoney = desc.DropNormalMoney;
        DropRestoreBallRate = desc.DropRestoreBallRate;
        HPBallRate = desc.HPBallRate;
        MPBallRate = desc.MPBallRate;
        HPBallPercent = desc.HPBallPercent;
        MPBallPercent = desc.MPBallPercent;

    }
    /// <summary>
    /// 巨神
    /// </summary>
    /// <param name="desc"></param>
    public MapDescModel(TitanCheckData desc)
    {
        ID = desc.ID;
        Name = desc.CheckName;
        LevelMin = desc.LevelMin;
        LevelMax = desc.LevelMax;
        MeshName = desc.MeshName;

        StarOneCondition = 0;
        StarTwoCondition = 0;
        StarThreeCondition = 0;
        StarThreeAwardType = 0;
        StarThreeAwardCount = 0;

        // A titan stage has a single round slot, which holds its boss ID.
        arr_RoundID = new int[] { desc.BossID };
        DropExp = 0;
        DropNormalMoney = 0;
        DropRestoreBallRate = desc.HpHitBackScale;
        HPBallRate = desc.HpWeight;
        MPBallRate = desc.MpWeight;
        HPBallPercent = desc.HpBackScale;
        MPBallPercent = desc.MpBackScale;
    }
    /// <summary>
    /// 怪兽
    /// </summary>
    /// <param name="desc"></param>
    public MapDescModel(CorpsCheckData desc)
    {
        ID = desc.ID;
        Name = desc.CheckName;
        // Both level bounds are set to zero here rather than read from the row.
        LevelMin = 0;
        LevelMax = 0;
        MeshName = desc.MeshName;
        
        StarOneCondition = 0;
        StarTwoCondition = 0;
        StarThreeCondition = 0;
        StarThreeAwardType = 0;
        StarThreeAwardCount = 0;

        arr_RoundID = desc.RoundIds;
        DropExp = 0;
        // RewardGold fills the money drop, while DropExp stays zero.
        DropNormalMoney = desc.RewardGold;
        DropRestoreBallRate = desc.HitBack;
        HPBallRate = desc.HpWeight;
        MPBallRate = desc.MpWeight;
        HPBallPercent = desc.HpBack;
        MPBallPercent = desc.MpBack;
    }
}
