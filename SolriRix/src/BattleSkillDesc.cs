/*
 * Turns one skill table row into the runtime skill descriptor. The constructor copies the row with
 * CloneTD, casts its numeric columns into enums and a skill class, packs up to three extra-effect
 * column groups into parameter dictionaries, and fills a name-to-value lookup of the tuning
 * columns.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class BattleSkillDesc : SkillTableTD
{
	public NodePoint e_LoopEffectNode;
	public NodePoint e_CastEffectNode;
	public Type m_SkillClass;
	public BulletFlyLogic e_BulletFlyType;
	public SkillTargetType e_TargetType;
	public float HitMulti;
	public float HitMultiGrowUp;
	public float FinalCDTime;
	public Dictionary<string , float> dic_tagToValue = new Dictionary<string,float>();
	/// <summary>
	/// Starts at 1; BattleSkillFactory.GetSkillLevel adds it to the caster's level attributes.
	/// </summary>
	private int skillLevel = 1;
    
	public List<Dictionary<string , string>> list_ExtraEffectData = new List<Dictionary<string , string>>();
    
	public BattleSkillDesc( SkillTableTD td )
	{
		CloneTD( td );
		e_LoopEffectNode = (NodePoint)SkillloopeffectPosition;
		e_CastEffectNode = (NodePoint)SkillactioneffectPositon;
		// The skill class is found by the row's Skilleffecttype value in SkillNameID.IDNameTable.
		m_SkillClass = SkillNameID.IDNameTable[Skilleffecttype];
		e_BulletFlyType = (BulletFlyLogic)Skillflytype;
		e_TargetType = (SkillTargetType)Skillactiontarget;
		HitMulti = (float)Skillpeopertyrate;
		HitMultiGrowUp = (float)Skilllevelpeopertyrate;
		FinalCDTime = Skillcdtime;
		SetExtraEffectData( Effect1 , Effect11 , Effect12 , Effect13 , Effect14 );
		SetExtraEffectData( Effect2 , Effect21 , Effect22 , Effect23 , Effect24 );
		SetExtraEffectData( Effect3 , Effect31 , Effect32 , Effect33 , Effect34 );
		SetTagValue();
	}
	public int n_SkillLevel
	{
		get{ return skillLevel; }
		set{skillLevel = value;}
	}
	private void SetExtraEffectData(int id , float param1 , float param2 , float param3 , float param4)
	{
		// An ID of 0 marks an empty slot and adds nothing, so list_ExtraEffectData holds zero to
		// three entries in slot order.
		if( id == 0 )
		{
			return;
		}

		Dictionary<string, string> paramOneData = new Dictionary<string, string>();
		paramOneData.Add( "ID" , id.ToString() );
		// Keys are shifted down by one: a slot's first parameter becomes Param0, so the third one
		// (Effect13 for slot 1) is stored as Param2.
		paramOneData.Add( "Param0" , param1.ToString() );
		paramOneData.Add( "Param1" , param2.ToString() );
		paramOneData.Add( "Param2" , param3.ToString() );
		paramOneData.Add( "Param3" , param4.ToString() ); 
		list_ExtraEffectData.Add( paramOneData );
	}

	public void SetTagValue()
	{
		// Dictionary.Add rejects an existing key and the constructor already calls this method, so
		// any further call on the same descriptor throws ArgumentException.
		dic_tagToValue.Add("skillcount" , (float)Skillcount );
		dic_tagToValue.Add("skillspeed" , Skillspeed );
		dic_tagToValue.Add("skilllifetime" , Skilllifetime );
		dic_tagToValue.Add("skillactiondistance" , Skillactiondistance );
		dic_tagToValue.Add("skillrange" , Skillrange );
		dic_tagToValue.Add("skillactiontargetcount" , (float)Skillactiontargetcount );
		dic_tagToValue.Add("skillcritrate" , Skillcritrate );
		dic_tagToValue.Add("skillpeopertyrate" , (float)Skillpeopertyrate );
		dic_tagToValue.Add("skilllevelpeopertyrate" , (float)Skilllevelpeopertyrate );

		dic_tagToValue.Add("effect1" , (float)Effect1 );
		dic_tagToValue.Add("effect11" , Effect11 );
		dic_tagToValue.Add("effect12" , Effect12 );
		dic_tagToValue.Add("effect13" , Effect13 );
		dic_tagToValue.Add("effect14" , Effect14 );

		dic_tagToValue.Add("effect2" , (float)Effect2 );
		dic_tagToValue.Add("effect21" , Effect21 );
		dic_tagToValue.Add("effect22" , Effect22 );
		dic_tagToValue.Add("effect23" , Effect23 );
		dic_tagToValue.Add("effect24" , Effect24 );

		dic_tagToValue.Add("effect3" , (float)Effect3 );
		dic_tagToValue.Add("effect31" , Effect31 );
		dic_tagToValue.Add("effect32" , Effect32 );
		dic_tagToValue.Add("effect33" , Effect33 );
		dic_tagToValue.Add("effect34" , Effect34 );
	}
}
