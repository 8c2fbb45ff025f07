/*
 * Local player actor. On revive it refills HP and MP and clears its buffs, shields, burn and other
 * combat state. It forwards HP and MP changes to the UI through notifications, reports the round
 * or arena result when killed, and can replace its weapon model in place.
 */
using UnityEngine;
using System.Collections;

public class BattleActorPlayer : BattleActor
{
    private BattleActor _lastEnemy;
    /// <summary>
    /// One slider object is reused for both HP and MP messages, so each send overwrites the values
    /// from the one before.
    /// </summary>
    private UIDataModels.SliderModel sliderModel = new UIDataModels.SliderModel();

    public BattleActor lastAttackingEnemy
	{
		get
		{
			return _lastEnemy;
		}
		set
		{
			_lastEnemy = value;
		}
	}

    protected override void OnSpawn()
    {
        base.OnSpawn();
    }

    protected override void FixedUpdate()
    {
        base.FixedUpdate();
    }

    /// <summary>
    /// Runs after the base revive and resets everything the last life may have left behind: the
    /// animator death flags, buffs, the absorb shield, hurt buffs, state checks, burn and any
    /// spawned buff effect objects.
    /// </summary>
    protected override void OnRevive()
    {
        base.OnRevive();
        HP = (int)Attributes.GetAttr(BattleAttribute.AttrType.MaxHP).val;
        Mana = (int)(Attributes.GetAttr(BattleAttribute.AttrType.MaxMP).val + Attributes.GetAttr(BattleAttribute.AttrType.IncreaseMaximumMP).val);
        PlayerAnimator.SetBool("die", false);
        PlayerAnimator.SetTrigger("Revive");


        list_Buffs.Clear();


        m_AbsorbDamage.b_isAbsorbDamage = false;
        // The shield object is destroyed only when one exists; the absorb flag is cleared in
        // either case.
        if (m_AbsorbDamage.g_AbsorbShield != null)
        {
            Destroy(m_AbsorbDamage.g_AbsorbShield);
        }

        dic_HurtBuff.Clear();

        list_checkStateAddState.Clear();

        m_BurnState.b_canUse = false;
        f_BurnTimer = 0f;

        // The next skill cast is treated as the first again.
        b_isFirstCastSkill = true;

        for (int i = 0; i < list_BuffEffects.Count; i++)
        {
            // Entries may already be destroyed, so each one is checked before Destroy and the list
            // is cleared afterwards.
            if (list_BuffEffects[i] != null)
            {
                Destroy(list_BuffEffects[i]);
            }
        }
        list_BuffEffects.Clear();
        
    }

    protected override void OnHitBySkill(int skillId, BattleActor caster)
	{
		base.OnHitBySkill(skillId, caster);

	}

	private void SetInvincible(bool b)
	{
		if (b)
		{
			CollideEnable = false;
			Invincible = true;
		}
		else
		{
			CollideEnable = true;
			Invincible = false;
		}
	}

	IEnumerator SetInvincibleForSeconds(float t)
	{		
		SetInvincible(true);
		yield return new WaitForSeconds(t);
		SetInvincible(false);
	}

    public override void NoticeHPChange()
    {
        base.NoticeHPChange();

        sliderModel.value = HP;
        sliderModel.max = Attributes.GetAttr(BattleAttribute.AttrType.MaxHP).val;
        NotifySystem.Send(eNotifyMessage.C2C_Battle_HPChange, sliderModel);
    }
    public override void NoticeMPChange()
    {
        base.NoticeMPChange();
        sliderModel.value = Mana;
        // The MP bar maximum is MaxMP plus IncreaseMaximumMP, the same sum the manager uses for
        // starting Mana.
        sliderModel.max = Attributes.GetAttr(BattleAttribute.AttrType.MaxMP).val + Attributes.GetAttr(BattleAttribute.AttrType.IncreaseMaximumMP).val;
        NotifySystem.Send(eNotifyMessage.C2C_Battle_MPChange, sliderModel);
    }

    public override void OnKilled(Actor killer)
	{
		base.OnKilled(killer);
		PlayerAnimator.SetBool("Interrupt", false);
        // Outside the arena, death ends the round and reports the map, round, pause time and kill
        // count. In the arena it reports a lost challenge and sends a local result with win set to
        // false and the fight time truncated to a long.
        if (BattleSystem.Instance.StageType != StageType.Arena)
        {
            MessagesSend.RoundEnd(BattleSystem.Instance.CurMapDataModel.ID, BattleSystem.Instance.CurRoundDesc.Id, BattleSystem.Instance.PauseTime, BattleSystem.Instance.MonsterBattacks.CurRoundKilledMonsterCount);
        }
        else
        {
            MessagesSend.ArenaChallengeResult(false);

            S1.SCPlayerStageResult result = new S1.SCPlayerStageResult();
            result.win = false;
            result.useTime = (long)BattleSystem.Instance.FightTime;
            NotifySystem.Send(eNotifyMessage.C2C_Battle_Result, result);
        }
    }

	/// <summary>
	/// Loads the weapon for the current job and badge (badges of 1 or less use variant 1) under the
	/// old weapon's parent with a reset transform. It then destroys the old weapon and refreshes
	/// the cached renderers so later renderer work includes the new model.
	/// </summary>
	public void ChangeWeapon()
	{
		Transform parent = Weapon.transform.parent;
		string respath = GlobalClass.getPlayerWeaponPath(GameClient.Instance.m_UserData.n_Job, (GameClient.Instance.m_UserData.n_badge <= 1 ? 1 : GameClient.Instance.m_UserData.n_badge));
		string resname = MethodTools.ParseResNameFromPath(respath, true, true);
		GameObject go = LocalResManager.Instance.InstRes(respath, resname, null, string.Empty);
		go.transform.parent = parent;
		go.transform.Reset();
		Destroy(Weapon);
		Weapon = go;
		GetAllRenderers();
	}
}
