/// <summary>
/// Lazily created singleton that declares the delegate signatures for battle events: actor death,
/// skill hits and use, damage, removal of dead monsters, critical hits, misses, and the start and
/// end of a skill.
/// </summary>
public class BattleEventSystem
{
	private static BattleEventSystem _instance = null;
	public static BattleEventSystem Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new BattleEventSystem();
			}
			return _instance;
		}
	}
	public delegate void OnActorDieTrigger(BattleActor actor, BattleActor killer);
	public delegate void OnActorSkillHitTrigger(BattleActor caster, BattleActor target);
	public delegate void OnActorUseSkillTrigger(BattleActor actor, BattleSkill skl);
	public delegate void OnDamageTrigger(BattleActor actor, int dmg);
	public delegate void OnDeadMonsterRemoveTrigger(BattleActor monster);
	public delegate void OnHitCriticalTrigger(BattleActor attacker, BattleActor target, int dmg);
	public delegate void OnHitMissTrigger(BattleActor attacker, BattleActor target);
	public delegate void OnSkillUseOverTrigger(BattleSkill skillInfo);
	public delegate void OnSkillUseTrigger(BattleSkill skillInfo);
}
