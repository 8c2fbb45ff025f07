/*
 * Drives a spawned monster. It kills itself once the player moves far enough ahead, is briefly
 * invincible after reviving, and on death grants experience, reports itself, schedules its own
 * destruction and spawns drop props. Drops load through LocalResManager, and ResourceReadyCallBack
 * finishes each one by tagging it and registering it with the battle.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using System;


public class BattleActorMonster :BattleActor
{
    public MonsterDesc m_Desc;
	

	/// <summary>
	/// Backing field for lastAttackingEnemy; the manager sets it to the local player at creation.
	/// </summary>
	private BattleActor _lastEnemy;

	//普通技能ID
	public int NormalSkill;
	public int[] arr_SecondSkill;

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
	/// <summary>
	/// A monster more than 3.88 units behind the player on x is killed with the player passed as
	/// the killer.
	/// </summary>
	protected override void FixedUpdate()
	{
		base.FixedUpdate();
		if (BattleActorMgr.Instance.ActorPlayer.transform.position.x - transform.position.x > 3.88f)
		{
			Kill(BattleActorMgr.Instance.ActorPlayer, true);
		}
	}

	/// <summary>
	/// Invincibility starts before the base revive logic runs; the coroutine then clears it after
	/// four seconds.
	/// </summary>
	protected override void OnRevive()
	{
		StartCoroutine(SetInvincibleForSeconds(4f));
		base.OnRevive();

	}

	protected override void OnHitBySkill(int skillId, BattleActor caster)
	{
		base.OnHitBySkill(skillId, caster);
	}


	private void SetInvincible(bool b)
	{
		if (b)
		{
			// Collisions are switched off together with damage, so the actor can neither be hit
			// nor collide.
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

	/// <summary>
	/// The health bar is recycled and the death recorded before destruction; the GameObject lives
	/// two more seconds, and its drops are requested right away.
	/// </summary>
	public override void OnKilled(Actor killer)
	{
		base.OnKilled(killer);
		GameCenter.HealthbarPool.RecycleHealthbar(GetBone(NodePoint.OverHead));

		BattleSystem.Instance.MonsterBattacks.AddDeathMonster(this);

		GameClient.Instance.m_UserData.CurExp += BattleSystem.Instance.PerMonsterExp;

        Destroy(gameObject, 2f);

        Drop();
    }

	public override void ShowHPSlider(float HpScale)
	{
		base.ShowHPSlider(HpScale);
		GameCenter.HealthbarPool.ShowHealthbar(GetBone(NodePoint.OverHead), HpScale);
	}

	/// <summary>
	/// Runs when the delayed Destroy finishes and takes the monster out of both the battle's
	/// created list and the manager's monster list.
	/// </summary>
	public void OnDestroy()
	{
        BattleSystem.Instance.MonsterBattacks.CreatedMonsters.Remove(this);
		BattleActorMgr.Instance.RemoveMonster(this);
	}

	void Drop()
	{
		DropCoin();
		DropRegenBall();
		DropBox();
	}

	/// <summary>
	/// Every monster drops one coin half a unit above the ground at its position.
	/// </summary>
	void DropCoin()
	{
		string respath = string.Format("{0}{1}", "Mesh/DropProp/", "GlodCoin");
        Vector3 pos = transform.position;
		pos.y = 0.5f;
		LocalResManager.Instance.InstRes(respath, "GlodCoin", ResourceReadyCallBack, pos, Quaternion.identity, "Coin");

	}

	void DropBox()
	{
        // Only bosses drop boxes: one box for each reward entry whose key matches the current
        // round ID.
        if (m_Desc.BodyType == MonsterBodyType.Boss)
		{
            string respath = string.Format("{0}{1}", "Mesh/DropProp/", "Box");

            for (int i = 0; i < BattleSystem.Instance.BattleRewardData.dropItems.Count; i++)
            {
                if (BattleSystem.Instance.BattleRewardData.dropItems[i].key == BattleSystem.Instance.CurRoundDesc.Id)
                {
                    Vector3 pos = transform.position;
                    pos.y = 0.5f;
                    LocalResManager.Instance.InstRes(respath, "Box", ResourceReadyCallBack, pos, Quaternion.identity, "Box");
                }
            }
        }
	}

    void DropRegenBall()
    {
        // Two rolls on 0..99 against rates scaled by 0.01; e.g. a DropRestoreBallRate of 3000
        // gives a threshold of 30, so rolls 0 to 30 (31 of 100) drop a ball. The second roll
        // decides whether it is an HP or an MP ball.
        int ranNum = UnityEngine.Random.Range(0, 100);
        if (ranNum <= BattleSystem.Instance.CurMapDataModel.DropRestoreBallRate * 0.01f)
        {
            ranNum = UnityEngine.Random.Range(0, 100);
            if (ranNum <= BattleSystem.Instance.CurMapDataModel.HPBallRate * 0.01f)
            {
                string respath = string.Format("{0}{1}", "Effect/Scenes/", "effect_scenes_xueqiu");
                Vector3 pos = transform.position;
                pos.y = 0.5f;
                LocalResManager.Instance.InstRes(respath, "effect_scenes_xueqiu", ResourceReadyCallBack, pos, Quaternion.identity, "HPBall");
            }
            else
            {
                string respath = string.Format("{0}{1}", "Effect/Scenes/", "effect_scenes_lanqiu");
                Vector3 pos = transform.position;
                pos.y = 0.5f;
                LocalResManager.Instance.InstRes(respath, "effect_scenes_lanqiu", ResourceReadyCallBack, pos, Quaternion.identity, "MPBall");
            }

        }
    }

    /// <summary>
    /// customData is the tag passed to InstRes. It becomes the object's name and selects the drop
    /// component to add before the prop is registered with the battle.
    /// </summary>
    void ResourceReadyCallBack(string path, string name, UnityEngine.Object obj,string customData)
	{
		GameObject tmpObj = (GameObject)obj;
        tmpObj.name = customData;
		switch (customData)
        {
			case "HPBall":
                tmpObj.AddComponent<DropHPBall>();         
                break;

			case "MPBall":
				tmpObj.AddComponent<DropMPBall>();
				break;

			case "Coin":
				tmpObj.AddComponent<DropCoin>();
                break;

            case "Box":
                tmpObj.AddComponent<DropBox>();
                break;

        }
        
        BattleSystem.Instance.MonsterBattacks.AddDropProp(tmpObj.GetComponent<DropProp>());
    }
	

}
