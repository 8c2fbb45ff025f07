/*
 * Creates and tracks the battle actors (the local player, an arena opponent, monsters and summons)
 * and lazily turns data tables into lookup dictionaries that feed their attributes. One lazily
 * created instance holds all the state: the player attribute container, the actor set, the monster
 * list and the cached tables. Attributes pushed through UpdatePlayerAttribute are stored and, if
 * the player already exists, applied to it at once. CreatePlayer also reads the stored container,
 * so the attributes may arrive before or after the player is built. Monster creation copies a
 * template, picks a level, and takes its stats from a table keyed by monster type and then by
 * level.
 */
using S1;
using System;
using System.Collections.Generic;
using UnityEngine;

public class BattleActorMgr
{
	/// <summary>
	/// Created on first read of Instance and cleared by Release; the next read after Release builds
	/// a manager with empty tables and no actors.
	/// </summary>
	private static BattleActorMgr _instance;



	private GameObject _monsterRoot;

	/// <summary>
	/// Last attribute set received for the local player; CreatePlayer applies it to a newly built
	/// player, so it should be filled before that call.
	/// </summary>
	private BattleAttrContainer m_actorPlayerAttContainer;

	private BattleActor m_actorPlayer;
	private BattleActor m_arenaPlayer;

	/// <summary>
	/// Every actor this manager creates is added here, and RemoveMonster never takes one out; only
	/// allMonsters shrinks when a monster is removed.
	/// </summary>
	private HashSet<BattleActor> actors = new HashSet<BattleActor>();
	private List<BattleActor> allMonsters = new List<BattleActor>();


	private Dictionary<int, PlayerDesc> dic_PlayerTab = new Dictionary<int, PlayerDesc>();
	private Dictionary<int, MonsterDesc> dic_MonsterTab = new Dictionary<int, MonsterDesc>();
	/// <summary>
	/// Keyed first by monster type, then by level; CreateMonster reads it as
	/// [desc.MonsterType][level].
	/// </summary>
	private Dictionary<int, Dictionary<int, BattleAttrContainer>> dic_AllMonsterAttTab = new Dictionary<int, Dictionary<int, BattleAttrContainer>>();
	private Dictionary<int, SummonDesc> dic_SummonTab = new Dictionary<int, SummonDesc>();
	private Dictionary<int, int> dic_LevelExpTab = new Dictionary<int, int>();

	#region layer
	/// <summary>
	/// -1 marks a layer not yet looked up; GetLayer fills it on first use and then returns the
	/// cached index.
	/// </summary>
	private static int _layerEnemy = -1;
	private static int _layerPlayer = -1;
	private static int _layerArenaPlayer = -1;

	public static int LayerEnemy
	{
		get
		{
			return GetLayer(ref _layerEnemy, "Enemy");
		}
	}

	public static int LayerPlayer
	{
		get
		{
			return GetLayer(ref _layerPlayer, "Player");

		}
	}
	public static int LayerArenaPlayer
	{
		get
		{
			return GetLayer(ref _layerArenaPlayer, "ArenaPlayer");

		}
	}

    /// <summary>
    /// Any value outside Unity's 0..31 layer range counts as not yet resolved.
    /// LayerMask.NameToLayer returns -1 for an unknown name, so a missing layer is looked up again
    /// on every call.
    /// </summary>
    static int GetLayer(ref int curr, string name)
    {
        if (curr < 0 || curr > 31)
        {
            curr = LayerMask.NameToLayer(name);
        }

        return curr;
    }
	#endregion

	public List<BattleActor> AllMonsters
	{
		get
		{
			return allMonsters;
		}
	}

	public static BattleActorMgr Instance
	{
		get
		{
			if (_instance == null)
				_instance = new BattleActorMgr();
			return _instance;
		}
	}

	/// <summary>
	/// Only drops the static reference; actors, GameObjects and the cached layer indices are left
	/// as they are.
	/// </summary>
	public void Release()
	{
		_instance = null;
	}

	/// <summary>
	/// Created on first use as a scene root named "Monsters". If that object is destroyed, Unity's
	/// null check lets the next read create a new one.
	/// </summary>
	public GameObject MonsterRoot
	{
		get
		{
			if (_monsterRoot == null)
			{
				_monsterRoot = new GameObject("Monsters");

			}
			return _monsterRoot;
		}
	}


	/// <summary>
	/// Filled from the role table on the first read that finds it empty. An empty table is
	/// therefore reloaded on every read, and a duplicate Id makes Dictionary.Add throw.
	/// </summary>
	public Dictionary<int, PlayerDesc> PlayerTab
	{
		get
		{
			if (dic_PlayerTab.Count == 0)
			{
				List<RoleTableTD> list = TableManager.Singleton.GetTable<RoleTableTD>(eTableNames.RoleTable);
				for (int i = 0; i < list.Count; i++)
				{
					RoleTableTD playerInfoTD = list[i];
					dic_PlayerTab.Add(playerInfoTD.Id, new PlayerDesc(playerInfoTD));
				}
			}
			return dic_PlayerTab;
		}
	}


	/// <summary>
	/// Monster templates keyed by ID, built on first use in the same way as PlayerTab.
	/// </summary>
	private Dictionary<int, MonsterDesc> MonsterTab
	{
		get
		{
			if (dic_MonsterTab.Count == 0)
			{
				List<MonsterTD> list = TableManager.Singleton.GetTable<MonsterTD>(eTableNames.Monster);
				for (int i = 0; i < list.Count; i++)
				{
					MonsterTD monsterTD = list[i];
					dic_MonsterTab.Add(monsterTD.ID, new MonsterDesc(monsterTD));
				}
			}
			return dic_MonsterTab;
		}
	}


	/// <summary>
	/// Each row of the monster property table becomes one attribute container. The row is filed
	/// under its type, and that type's inner dictionary is created the first time the type appears.
	/// Two rows with the same type and level make Add throw.
	/// </summary>
	private Dictionary<int, Dictionary<int, BattleAttrContainer>> AllMonsterAttTab
	{
		get
		{
			if (dic_AllMonsterAttTab.Count == 0)
			{
				List<MonsterPropLibraryTD> list = TableManager.Singleton.GetTable<MonsterPropLibraryTD>(eTableNames.MonsterPropLibrary);
				for (int i = 0; i < list.Count; i++)
				{
					MonsterPropLibraryTD tableMonsterPropLibrary = list[i];
                    int level = tableMonsterPropLibrary.Level;
                    int type = tableMonsterPropLibrary.Type;
					BattleAttrContainer att = new BattleAttrContainer(false);
                    att.GetAttr(BattleAttribute.AttrType.MaxHP).val = tableMonsterPropLibrary.Hp;
                    att.GetAttr(BattleAttribute.AttrType.Damage).val = tableMonsterPropLibrary.Damage;
                    att.GetAttr(BattleAttribute.AttrType.Armor).val = tableMonsterPropLibrary.Defense;
                    att.GetAttr(BattleAttribute.AttrType.HitValue).val = tableMonsterPropLibrary.Hit;
                    att.GetAttr(BattleAttribute.AttrType.DodgeValue).val = tableMonsterPropLibrary.Dodge;
                    att.GetAttr(BattleAttribute.AttrType.IceResistancePercent).val = tableMonsterPropLibrary.IceDefense;
                    att.GetAttr(BattleAttribute.AttrType.FireResistancePercent).val = tableMonsterPropLibrary.FireDefense;
                    att.GetAttr(BattleAttribute.AttrType.ArcaneResistancePercent).val = tableMonsterPropLibrary.ArcaneDefense;
                    att.GetAttr(BattleAttribute.AttrType.DarkResistancePercent).val = tableMonsterPropLibrary.ShadowDefense;
                    att.GetAttr(BattleAttribute.AttrType.ReductionDamagePercent).val = tableMonsterPropLibrary.HurtDefense;
                    att.GetAttr(BattleAttribute.AttrType.AttackSpeed).val = tableMonsterPropLibrary.AttackSpeed;
                    att.GetAttr(BattleAttribute.AttrType.MoveSpeed).val = tableMonsterPropLibrary.MoveSpeed;
					if (!dic_AllMonsterAttTab.ContainsKey(type))
					{
						dic_AllMonsterAttTab.Add(type, new Dictionary<int, BattleAttrContainer>());
					}
					dic_AllMonsterAttTab[type].Add(level, att);
				}
			}
			return dic_AllMonsterAttTab;
		}
	}


	/// <summary>
	/// Summon templates keyed by ID. CreateSummonByID reads dic_SummonTab directly, so it finds
	/// entries only after this getter has filled the dictionary.
	/// </summary>
	public Dictionary<int, SummonDesc> SummonTab
	{
		get
		{
			if (dic_SummonTab.Count == 0)
			{
				List<SummonTD> list = TableManager.Singleton.GetTable<SummonTD>(eTableNames.Summon);
				for (int i = 0; i < list.Count; i++)
				{
					SummonTD summonTD = list[i];
					dic_SummonTab.Add(summonTD.ID, new SummonDesc(summonTD));
				}
			}
			return dic_SummonTab;
		}
	}



	/// <summary>
	/// Maps level to the experience value stored with it. If LoadLevelExpFormTable has already
	/// added entries, the count is non-zero and the table is not read.
	/// </summary>
	public Dictionary<int, int> LevelExpTab
	{
		get
		{
			if (dic_LevelExpTab.Count == 0)
			{
				List<LevelExpTD> list = TableManager.Singleton.GetTable<LevelExpTD>(eTableNames.LevelExp);
				for (int i = 0; i < list.Count; i++)
				{
					dic_LevelExpTab.Add(list[i].Id, list[i].Exp);
				}
			}
			return dic_LevelExpTab;
		}
	}

	/// <summary>
	/// Write-only. Storing the container also pushes it to the live player and recomputes that
	/// player's modifier attributes; with no player yet it is only stored.
	/// </summary>
	private BattleAttrContainer ActorPlayerAttContainer
	{
		set
		{
			m_actorPlayerAttContainer = value;
			
			if (m_actorPlayer != null)
			{
				m_actorPlayer.SetFightAttr(m_actorPlayerAttContainer);
				m_actorPlayer.UpdateModifierAttr();
			}
			
		}
	}

	public BattleActor ActorPlayer
	{
		get
		{
			return m_actorPlayer;
		}
	}

	public BattleActor ArenaPlayer
	{
		get
		{
			return m_arenaPlayer;
		}
	}

	/// <summary>
	/// Rows 0 to 2 are skipped, and so is any row with fewer than two cells. Each remaining row
	/// sets one level entry.
	/// </summary>
	public void LoadLevelExpFormTable(List<string[]> table)
	{
		for (int i = 3; i < table.Count; i++)
		{
			if (table[i].Length > 1)
			{
				LoadLevelExpDesc(table[i]);
			}
		}
	}

	/// <summary>
	/// Cell 0 is the level and cell 1 the experience value; int.Parse throws if either cell is not
	/// numeric. An existing level is overwritten, so a repeated row keeps its last value.
	/// </summary>
	private void LoadLevelExpDesc(string[] desc)
	{
		int current_index = 0;
		int Level = int.Parse(MethodTools.ParseReadEmpty(desc[current_index++]));
		int nextLevelExp = int.Parse(MethodTools.ParseReadEmpty(desc[current_index]));
        dic_LevelExpTab[Level] = nextLevelExp;
	}

	/// <summary>
	/// The returned object is the cached table entry itself, so assigning userData changes the
	/// shared PlayerTab entry; a job missing from the table throws KeyNotFoundException.
	/// </summary>
	public PlayerDesc GetPlayerDesc(UserData userdata)
	{
		PlayerDesc playerDesc = PlayerTab[userdata.n_Job];
		playerDesc.userData = userdata;
        // From this call on, server attribute updates are routed into UpdatePlayerAttribute.
        NotifySystem.Listen(eNotifyMessage.C2C_UpdatePlayerAttribute, UpdatePlayerAttribute);
		return playerDesc;
    }

	public Actor CreatePlayer(PlayerDesc desc)
	{
		// An existing player only triggers a warning; the new actor still replaces m_actorPlayer
		// below.
		if (ActorPlayer != null)
		{
			Debug.LogWarning("已经存在本地角色");
		}
		GameObject go = new GameObject(desc.userData.s_Name, typeof(BattleActorPlayer));
		BattleActorPlayer playerActor = go.GetComponent<BattleActorPlayer>();
		m_actorPlayer = playerActor;

		Actor.LoadDesc loadDesc = new Actor.LoadDesc();
		loadDesc.modelFullPath = GlobalClass.getPlayerResPath(desc.userData.n_Job);
		// Badge values of 1 or less select weapon variant 1; for example, a badge of 0 loads
		// variant 1 and a badge of 3 loads variant 3.
		loadDesc.weaponPath = GlobalClass.getPlayerWeaponPath(desc.userData.n_Job, (desc.userData.n_badge <= 1 ? 1 : desc.userData.n_badge));
		playerActor.Job = desc.Id;
		playerActor.SetFightAttr(m_actorPlayerAttContainer);
		playerActor.LayerActor = LayerPlayer;
		// The player sits on the Player layer and targets the Enemy layer; the mask is a single
		// bit, e.g. layer 9 gives 1 << 9 = 512.
		playerActor.layer_Enemy.value = 1 << LayerEnemy;
		playerActor.loadDesc = loadDesc;
		playerActor.LoadResource();



		// HP and Mana are read only after SetFightAttr and LoadResource, so they start full from
		// the attributes just applied.
		playerActor.HP = (int)playerActor.Attributes.GetAttr(BattleAttribute.AttrType.MaxHP).val;
		// Mana starts at MaxMP plus IncreaseMaximumMP, truncated to int; e.g. 100 + 20.5 gives
		// 120.
		playerActor.Mana = (int)(playerActor.Attributes.GetAttr(BattleAttribute.AttrType.MaxMP).val + playerActor.Attributes.GetAttr(BattleAttribute.AttrType.IncreaseMaximumMP).val);
		playerActor.transform.position = GlobalClass.v3_PlayerBrithPoint;
		playerActor.transform.SetEulerAnglesY(90);
		// Capsule two units tall, centred one unit up, so it spans from the feet to a height of 2.
		CapsuleCollider skillCollider = go.AddComponent<CapsuleCollider>();
		skillCollider.center = Vector3.up;
		skillCollider.height = 2f;

		playerActor.animatorEventController = playerActor.Model.AddComponent<AnimatorEventController>();
        
        playerActor.SetShader();

		actors.Add(playerActor);
		return playerActor;
	}

	/// <summary>
	/// Builds an opponent like CreatePlayer, but its attributes come from the caller rather than
	/// the stored container, and its weapon variant is used exactly as passed.
	/// </summary>
	public Actor CreateArenaPlayer(int job, string name, int metal, BattleAttrContainer ActorAttr)
	{

		PlayerDesc playerDesc = PlayerTab[job];
		GameObject go = new GameObject(name, typeof(BattleActorArenaPlayer));
		BattleActorArenaPlayer otherPlayerActor = go.GetComponent<BattleActorArenaPlayer>();
		m_arenaPlayer = otherPlayerActor;


        Actor.LoadDesc loadDesc = new Actor.LoadDesc();
		loadDesc.modelFullPath = GlobalClass.getPlayerResPath(job);
		loadDesc.weaponPath = GlobalClass.getPlayerWeaponPath(job, metal);
        otherPlayerActor.Job = playerDesc.Id;
        otherPlayerActor.SetFightAttr(ActorAttr);
        otherPlayerActor.LayerActor = LayerEnemy;
        // Layers are the reverse of the local player's: the opponent sits on the Enemy layer and
        // targets the Player layer.
        otherPlayerActor.layer_Enemy.value = 1 << LayerPlayer;
        otherPlayerActor.loadDesc = loadDesc;
        otherPlayerActor.LoadResource();



        otherPlayerActor.HP = (int)otherPlayerActor.Attributes.GetAttr(BattleAttribute.AttrType.MaxHP).val;
        otherPlayerActor.Mana = (int)(otherPlayerActor.Attributes.GetAttr(BattleAttribute.AttrType.MaxMP).val + otherPlayerActor.Attributes.GetAttr(BattleAttribute.AttrType.IncreaseMaximumMP).val);
        otherPlayerActor.transform.position = GlobalClass.v3_PlayerBrithPoint;
        otherPlayerActor.transform.SetEulerAnglesY(90);
        CapsuleCollider skillCollider = go.AddComponent<CapsuleCollider>();
        skillCollider.center = Vector3.up;
        skillCollider.height = 2f;

        otherPlayerActor.animatorEventController = otherPlayerActor.Model.AddComponent<AnimatorEventController>();
        
        otherPlayerActor.SetShader();

        actors.Add(otherPlayerActor);
		return otherPlayerActor;

	}


	/// <summary>
	/// Returns null and logs an error when the ID has no template.
	/// </summary>
	public BattleActor CreateMonsterByID(int ID, int minLevel, int maxLevel)
	{
		BattleActor monster = null;
		if (MonsterTab.ContainsKey(ID))
		{
			// A new MonsterDesc is built from the template, so the CurLevel and Container values
			// set later are written to that new object rather than to the MonsterTab entry.
			MonsterDesc desc = new MonsterDesc(MonsterTab[ID]);
			monster = CreateMonster(desc, minLevel, maxLevel);
		}
		else
		{
			Debug.LogError(string.Format("ID为{0}的怪物不存在，请检查！", ID));
		}
		return monster;
	}

	/// <summary>
	/// Level selection: a template level of 0 means the level is chosen at spawn time; any other
	/// value is used as it is. If the monster type has no stats for the chosen level, the level-40
	/// row is used. A type that is missing from the attribute table throws.
	/// </summary>
	private BattleActorMonster CreateMonster(MonsterDesc desc, int minLevel, int maxLevel)
	{
		GameObject go = new GameObject(desc.Name, typeof(BattleActorMonster));
		BattleActorMonster battle = go.GetComponent<BattleActorMonster>();
		int level = 1;

        if (desc.Level == 0)
        {
            // With both bounds 0, the monster matches the player's current level.
            if(minLevel == 0 && maxLevel == 0)
            {
                level = GameClient.Instance.m_UserData.CurLevel;
            }
            else
            {
                // Random.Range with int arguments excludes the upper bound, hence the +1; bounds 5
                // and 7 yield 5, 6 or 7.
                level = UnityEngine.Random.Range(minLevel, maxLevel + 1);
            }
            
            desc.CurLevel = level;
        }
        else
        {
            level = desc.Level;
        }
        if (!AllMonsterAttTab[desc.MonsterType].ContainsKey(level))
		{
			level = 40;
		}
		// The container comes straight from the shared table, so every monster of the same type
		// and level is given the same object.
		desc.Container = AllMonsterAttTab[desc.MonsterType][level];
		battle.m_Desc = desc;
		string monsterRes = GlobalClass.getMonsterResPath(desc.ModelID);
		Actor.LoadDesc loaddesc = new Actor.LoadDesc();
		loaddesc.modelFullPath = monsterRes;
		battle.SetFightAttr(desc.Container);
		battle.LayerActor = LayerEnemy;
		battle.layer_Enemy.value = 1 << LayerPlayer;
		battle.loadDesc = loaddesc;
		battle.LoadResource();


		battle.HP = (int)battle.Attributes.GetAttr(BattleAttribute.AttrType.MaxHP).val;
		battle.Mana = (int)(battle.Attributes.GetAttr(BattleAttribute.AttrType.MaxMP).val + battle.Attributes.GetAttr(BattleAttribute.AttrType.IncreaseMaximumMP).val);
		battle.NormalSkill = desc.ActiceSkill;
		battle.arr_SecondSkill = desc.arr_SecondarySkill;

		// The monster starts out treating the local player as its last attacker.
		battle.lastAttackingEnemy = ActorPlayer;
		actors.Add(battle);
		allMonsters.Add(battle);

		// Monsters are grouped under MonsterRoot, so localPosition and localScale below are
		// relative to that root.
		battle.transform.parent = MonsterRoot.transform;

		battle.transform.localPosition = new Vector3(battle.transform.localPosition.x, 0, battle.transform.localPosition.y);
		SphereCollider skillCollider = go.AddComponent<SphereCollider>();
		skillCollider.center = Vector3.up * 0.5f;
		// Scale is multiplied rather than set, so a ModelScale of 1.5 on a unit-scale object gives
		// 1.5.
		battle.transform.localScale *= desc.ModelScale;

        battle.animatorEventController = battle.Model.AddComponent<AnimatorEventController>();

		battle.SetShader();

		return battle;
	}


	public BattleActor CreateSummonByID(int ID, BattleActor owner, int level = 1)
	{
		BattleActor monster = null;
		if (dic_SummonTab.ContainsKey(ID))
		{
			monster = CreateSummon(dic_SummonTab[ID], owner, level);
		}
		else
		{
			Debug.LogError(string.Format("ID为{0}的召唤物不存在，请检查！", ID));
		}
		return monster;
	}

	/// <summary>
	/// Stats start from a container built from the owner's attributes and are scaled by multipliers
	/// stored in ten-thousandths. The result is written into the shared desc.Container.
	/// </summary>
	private BattleActorSummon CreateSummon(SummonDesc desc, BattleActor owner, int level)
	{
		GameObject go = new GameObject(desc.Name, typeof(BattleActorSummon));
		BattleActorSummon battle = go.GetComponent<BattleActorSummon>();
		battle.m_Owner = owner;
		desc.Container = new BattleAttrContainer(owner.Attributes);
		// Example: DamageMult 5000, LevelUpDamageMult 1000 and level 3 give 0.5 + 2 * 0.1 = 0.7,
		// so an owner damage of 200 becomes 140.
		desc.Container.GetAttr(BattleAttribute.AttrType.Damage).val *= (desc.DamageMult * 0.0001f + (level -1) * desc.LevelUpDamageMult * 0.0001f);
		desc.Container.GetAttr(BattleAttribute.AttrType.MaxHP).val *= (desc.HPMult * 0.0001f + (level - 1) * desc.LevelUpHPMult * 0.0001f);
		desc.Container.GetAttr(BattleAttribute.AttrType.Armor).val *= (desc.DefMult * 0.0001f + (level - 1) * desc.LevelUpDefMult * 0.0001f);
		
		battle.m_Desc = desc;
		string monsterRes = GlobalClass.getMonsterResPath(desc.ModelName);
		Actor.LoadDesc loaddesc = new Actor.LoadDesc();
		loaddesc.modelFullPath = monsterRes;
		battle.SetFightAttr(desc.Container);
		battle.loadDesc = loaddesc;
		battle.LoadResource();
		// Layers are set after LoadResource and copied from the owner, so a summon fights on its
		// owner's side.
		battle.LayerActor = owner.LayerActor;
		battle.layer_Enemy = owner.layer_Enemy;
		battle.Mana = (int)(battle.Attributes.GetAttr(BattleAttribute.AttrType.MaxMP).val + battle.Attributes.GetAttr(BattleAttribute.AttrType.IncreaseMaximumMP).val);
		battle.NormalSkill = desc.ActiveSkill;
		// A flag value of 1 parents the summon under the skill pool; otherwise it stays at the
		// scene root.
		if (desc.CanDisappear == 1)
		{
			go.transform.parent = BattleSkillManager.Instance.SkillPool.transform;
		}
		actors.Add(battle);

		battle.transform.localPosition = new Vector3(battle.transform.localPosition.x, 0, battle.transform.localPosition.y);
		// Only summons that can take damage get real HP and a hit box. The box is sized to the
		// skinned mesh's world bounds, and its centre is converted into local space.
		if (desc.CanDamage == 1)
		{
			battle.HP = (int)battle.Attributes.GetAttr(BattleAttribute.AttrType.MaxHP).val;
			BoxCollider skillCollider = go.AddComponent<BoxCollider>();
			skillCollider.size = battle.SkinMesh.GetComponent<Renderer>().bounds.size;
			skillCollider.center = go.transform.InverseTransformPoint(battle.SkinMesh.GetComponent<Renderer>().bounds.center);
		}
		else
		{
			// Summons that cannot take damage get int.MaxValue HP and no collider of their own.
			battle.HP = int.MaxValue;
		}
		battle.animatorEventController = battle.Model.AddComponent<AnimatorEventController>();

        return battle;
	}


	/// <summary>
	/// Removes the actor from allMonsters only; it stays in the actor set. Calling this for an
	/// actor that is not in the list does nothing.
	/// </summary>
	public void RemoveMonster(BattleActor monster)
	{
		if (allMonsters.Contains(monster))
		{
			allMonsters.Remove(monster);
		}
	}

	/// <summary>
	/// Rebuilds the player's attributes from a server message and replaces the stored container.
	/// Every skill level is reset to 1 and then raised for the listed skills. Fighting capacity and
	/// the equipment skill list are refreshed.
	/// </summary>
	public void UpdatePlayerAttribute(object data)
	{
		SCPlayerAttribute playerAttribute = data as SCPlayerAttribute;
		BattleAttrContainer attr = new BattleAttrContainer(false);
		for (int i = 0; i < playerAttribute.attributes.Count; i++)
		{
			// Each message key is cast directly to an attribute type, so keys must match the enum
			// values.
			attr.GetAttr((BattleAttribute.AttrType)playerAttribute.attributes[i].key).val = playerAttribute.attributes[i].value;
		}
		// CriticalRate takes the value of Critical, overwriting any value the message gave it.
		attr.GetAttr(BattleAttribute.AttrType.CriticalRate).val = attr.GetAttr(BattleAttribute.AttrType.Critical).val;
		// Assigning through the property also applies the container to the live player.
		ActorPlayerAttContainer = attr;

        // Skills absent from the message end up at level 1 because of this reset.
        foreach (var item in BattleSkillManager.Instance.SkillFactorys)
        {
            item.Value.m_Desc.n_SkillLevel = 1;
        }

		for (int i = 0; i < playerAttribute.skills.Count; i++)
		{
			// The server value is offset by one: 0 becomes level 1 and 2 becomes level 3. A skill
			// key with no factory throws KeyNotFoundException.
			BattleSkillManager.Instance.SkillFactorys[playerAttribute.skills[i].key].m_Desc.n_SkillLevel = playerAttribute.skills[i].value + 1;
		}
        GameClient.Instance.m_UserData.FightingCapacity = playerAttribute.fightingCapacity;
        // The list is replaced rather than cleared, and repeated skill IDs in the message are
        // added once.
        GameClient.Instance.arr_skillsWithEquip = new List<int>();
        for (int i = 0; i < playerAttribute.specialSkill.Count; i++)
        {
            if (!GameClient.Instance.arr_skillsWithEquip.Contains(playerAttribute.specialSkill[i]))
                GameClient.Instance.arr_skillsWithEquip.Add(playerAttribute.specialSkill[i]);
        }
	}

}
