/*
 * Ranking entries built from server ranking messages. The abstract base holds the shared order,
 * player id, badge and name. Each subclass keeps its own metric and returns it as display text
 * from RankValue, so a list can show any ranking kind the same way.
 */
using UnityEngine;

public abstract class RankInfoBase
{
  public readonly int order;
  public readonly string playerId;
  public readonly int playerBadge;
  public readonly string playerName;

  //方便做排行列表
  public abstract string RankValue();

  /// <summary>
  /// The argument order is order, badge, id, name, which differs from the field order. Every
  /// subclass passes the message's medal as the badge.
  /// </summary>
  public RankInfoBase(int order, int badge, string id, string name)
  {
    this.order = order;
    this.playerId = id;
    this.playerBadge = badge;
    this.playerName = name;
  }
}

public class LevelRanking : RankInfoBase
{
  public readonly int level;

  public LevelRanking(S1.SCLevelRanking info)
    : base(info.order, info.medal, info.id, info.name)
  {
    this.level = info.level;
  }

  public override string RankValue()
  {
    return level.ToString();
  }
}

public class PowerRanking : RankInfoBase
{
  public readonly int power;

  public PowerRanking(S1.SCPowerRanking info)
    : base(info.order, info.medal, info.id, info.name)
  {
    this.power = info.power;
  }

  public override string RankValue()
  {
    return power.ToString();
  }
}

public class PassStageRanking : RankInfoBase
{
  public readonly int stageId;
  public readonly long time;

  public PassStageRanking(S1.SCPassStageRanking info)
    : base(info.order, info.medal, info.id, info.name)
  {
    this.stageId = info.stageId;
    this.time = info.time;
  }

  public override string RankValue()
  {
    // Shows the stored time through the project's time formatter rather than as a raw number.
    return QUtils.TimeConvert.FormatLongToTimeString(time, false);
  }
}

public class ArenaRanking : RankInfoBase
{
  public readonly int power;

  public ArenaRanking(S1.SCArenaRanking info)
    : base(info.order, info.medal, info.id, info.name)
  {
    this.power = info.power;
  }

  public override string RankValue()
  {
    return power.ToString();
  }
}
