using UnityEngine;
using System.Collections;

/// <summary>
/// Summoned actor that keeps a fixed offset from its owner while the owner is alive.
/// </summary>
public class BattleActorSummon : BattleActor
{
	public SummonDesc m_Desc;
	public BattleActor m_Owner;

	//普通技能ID
	public int NormalSkill;
	Vector3 v3_DisWithOwner;
	bool b_DisCaptured;

	/// <summary>
	/// The offset is taken at the end of the first frame, after the spawn position has been set;
	/// until then the summon is not moved towards the owner.
	/// </summary>
	IEnumerator Start()
	{
		yield return new WaitForEndOfFrame();
		v3_DisWithOwner = m_Owner.transform.position - transform.position;
		b_DisCaptured = true;
	}

	protected override void FixedUpdate()
	{
		base.FixedUpdate();
		if (b_DisCaptured && m_Owner.Alive)
		{
			transform.position = m_Owner.transform.position - v3_DisWithOwner;
		}
	}


	public override void OnKilled(Actor killer)
	{
		base.OnKilled(killer);
		Destroy(gameObject, 2f);
	}

	/// <summary>
	/// Lowers the owner's count for this summon ID; the key is expected to be present in
	/// dic_SummonCount.
	/// </summary>
	public void OnDestroy()
	{
		BattleActorMgr.Instance.RemoveMonster(this);
		m_Owner.dic_SummonCount[m_Desc.ID]--;
	}
}
