using UnityEngine;

public class SkillGapsHitBallFactory : BattleSkillFactory
{
    protected override BattleSkill CreateSkillInstImpl()
    {
        return new SkillGapsHitBall();
    }
}

/// <summary>
/// Creates the skill object and attaches a GapsHitBullet that moves forward and hits everything in
/// range.
/// </summary>
public class SkillGapsHitBall : BattleSkill
{
    public override void OnCastBegin()
    {
        base.OnCastBegin();

        GameObject go = CreateSkillObject(m_Desc);
        GapsHitBullet skillBullet = go.AddComponent<GapsHitBullet>();
        skillBullet.Init(m_Caster, null, this);
    }
}
