public enum eItemType
{
    /// <summary>
    /// Ids 1 to 10 are weapon-type items, 11 to 18 worn gear, 19 to 22 other goods; keep explicit
    /// numbers stable when adding.
    /// </summary>
    Long_Bow			= 1,	//长弓
    Short_Bow			= 2,	//短弓
    Long_Staff			= 3,	//法杖
    Short_Staff			= 4,	//魔杖
    Long_Dagger			= 5,	//大匕首
    Short_Dagger		= 6,	//短匕首
    Dorlach				= 7,	//多拉各
    Grimoire			= 8,	//魔导书
    DemonicFigurine		= 9,	//魔神像
    Shield				= 10,	//盾牌

    Belt				= 11,	//腰带
    Ring				= 12,	//戒指
    Helmet				= 13,	//头盔
    Clothes				= 14,	//衣服
    Trouser				= 15,	//裤子
    Shoe				= 16,	//鞋子
    Necklace			= 17,	//项链
    Wrister				= 18,	//护腕
    Gem					= 19,	//宝石
    TreasureBox			= 20,	//宝箱
    Material			= 21,	//材料
    Currency			= 22,	//货币
}
