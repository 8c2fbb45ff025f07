/*
 * Turns one row of the skill table, given as an array of text cells, into a record of 63 typed
 * values that other code reads through get-only properties. ParseRead takes each value from a
 * fixed column index. It converts numeric cells with int.Parse or float.Parse after passing them
 * through MethodTools.ParseReadEmpty, and keeps text cells as given. CloneTD instead copies every
 * value from another row and then calls OnCloneFinish. The fields have no setters, so these two
 * methods are the only way they change. Name is the one property that does work on read: it
 * indexes the TableTranslatorMgr singleton with the stored cell text each time.
 */
using System.Globalization;

/// <summary>
/// ParseRead overrides the TabledataRow hook that receives a split row. CloneTD is a separate
/// virtual method declared here and typed to SkillTableTD, so it can read the private fields of the
/// source row directly.
/// </summary>
public class SkillTableTD : TabledataRow
{
	private int _id;
	/// <summary>
	/// Holds the cell text exactly as read, not the text that Name returns. CloneTD copies this raw
	/// value, so a clone also resolves its name through the translator when Name is read.
	/// </summary>
	private string _name;
	private string _skillicon;
	private int _type;
	private int _elementType;
	/// <summary>
	/// Unlike _name, the description text is returned by its property exactly as stored, with no
	/// translator lookup.
	/// </summary>
	private string _description;
	private int _skillbaselevel;
	private int _needStudy;
	private int _gold;
	private int _skillunlock;
	private string _skillanimaction;
	private string _skillloopeffect;
	private int _skillloopeffectPosition;
	private string _skillactioneffectmin;
	private string _skillactioneffectmax;
	private int _skillactioneffectPositon;
	private string _skillbulleteffectmin;
	private string _skillbulleteffectmax;
	private string _trapEffect;
	private string _skillhiteffect;
	private int _skillloopsfx;
	private int _skillactionsfx;
	private int _trapsfx;
	private int _skillhitsfx;
	private int _skilleffecttype;
	private int _skillcount;
	/// <summary>
	/// This and the other float fields hold single-precision values parsed from columns 26, 28 to
	/// 32, 34, 44 and the twelve effect parameters.
	/// </summary>
	private float _skillspeed;
	private int _skillflytype;
	private float _skillundestroyrate;
	private float _skillhitcountdown;
	private float _skilllifetime;
	private float _skillactiondistance;
	private float _skillrange;
	private int _skillcdtype;
	private float _skillcdtime;
	private int _needLevel;
	private int _diamond;
	private int _skillwantpower;
	private int _skillwantpowerupparam;
	private int _skillaichoose;
	private int _skillaichoosePvp;
	private int _skillactiontarget;
	private int _skillactiontargetcount;
	private int _skillactionthenumof;
	private float _skillcritrate;
	private int _skillpeopertyrate;
	private int _skilllevelpeopertyrate;
	private int _skillattackeffectcount;
	/// <summary>
	/// Each of the three effect groups is one integer followed by four float values, laid out in
	/// consecutive columns: 48 to 52, 53 to 57 and 58 to 62.
	/// </summary>
	private int _effect1;
	private float _effect11;
	private float _effect12;
	private float _effect13;
	private float _effect14;
	private int _effect2;
	private float _effect21;
	private float _effect22;
	private float _effect23;
	private float _effect24;
	private int _effect3;
	private float _effect31;
	private float _effect32;
	private float _effect33;
	private float _effect34;

	// Properties
	public int Id{ get{ return _id;}}
	/// <summary>
	/// The lookup is repeated on every read and nothing is cached, so callers that read Name in a
	/// loop index the translator each time.
	/// </summary>
	public string Name{ get{ return Singleton<TableTranslatorMgr>.Instance[_name];}}
	public string Skillicon{ get{ return _skillicon;}}
	public int Type{ get{ return _type;}}
	public int ElementType{ get{ return _elementType;}}
	public string Description{ get{ return _description;}}
	public int Skillbaselevel{ get{ return _skillbaselevel;}}
	public int NeedStudy{ get{ return _needStudy;}}
	public int Gold{ get{ return _gold;}}
	public int Skillunlock{ get{ return _skillunlock;}}
	public string Skillanimaction{ get{ return _skillanimaction;}}
	public string Skillloopeffect{ get{ return _skillloopeffect;}}
	public int SkillloopeffectPosition{ get{ return _skillloopeffectPosition;}}
	public string Skillactioneffectmin{ get{ return _skillactioneffectmin;}}
	public string Skillactioneffectmax{ get{ return _skillactioneffectmax;}}
	public int SkillactioneffectPositon{ get{ return _skillactioneffectPositon;}}
	public string Skillbulleteffectmin{ get{ return _skillbulleteffectmin;}}
	public string Skillbulleteffectmax{ get{ return _skillbulleteffectmax;}}
	public string TrapEffect{ get{ return _trapEffect;}}
	public string Skillhiteffect{ get{ return _skillhiteffect;}}
	public int Skillloopsfx{ get{ return _skillloopsfx;}}
	public int Skillactionsfx{ get{ return _skillactionsfx;}}
	public int Trapsfx{ get{ return _trapsfx;}}
	public int Skillhitsfx{ get{ return _skillhitsfx;}}
	public int Skilleffecttype{ get{ return _skilleffecttype;}}
	public int Skillcount{ get{ return _skillcount;}}
	public float Skillspeed{ get{ return _skillspeed;}}
	public int Skillflytype{ get{ return _skillflytype;}}
	public float Skillundestroyrate{ get{ return _skillundestroyrate;}}
	public float Skillhitcountdown{ get{ return _skillhitcountdown;}}
	public float Skilllifetime{ get{ return _skilllifetime;}}
	public float Skillactiondistance{ get{ return _skillactiondistance;}}
	public float Skillrange{ get{ return _skillrange;}}
	public int Skillcdtype{ get{ return _skillcdtype;}}
	public float Skillcdtime{ get{ return _skillcdtime;}}
	public int NeedLevel{ get{ return _needLevel;}}
	public int Diamond{ get{ return _diamond;}}
	public int Skillwantpower{ get{ return _skillwantpower;}}
	public int Skillwantpowerupparam{ get{ return _skillwantpowerupparam;}}
	public int Skillaichoose{ get{ return _skillaichoose;}}
	public int SkillaichoosePvp{ get{ return _skillaichoosePvp;}}
	public int Skillactiontarget{ get{ return _skillactiontarget;}}
	public int Skillactiontargetcount{ get{ return _skillactiontargetcount;}}
	public int Skillactionthenumof{ get{ return _skillactionthenumof;}}
	public float Skillcritrate{ get{ return _skillcritrate;}}
	public int Skillpeopertyrate{ get{ return _skillpeopertyrate;}}
	public int Skilllevelpeopertyrate{ get{ return _skilllevelpeopertyrate;}}
	public int Skillattackeffectcount{ get{ return _skillattackeffectcount;}}
	public int Effect1{ get{ return _effect1;}}
	public float Effect11{ get{ return _effect11;}}
	public float Effect12{ get{ return _effect12;}}
	public float Effect13{ get{ return _effect13;}}
	public float Effect14{ get{ return _effect14;}}
	public int Effect2{ get{ return _effect2;}}
	public float Effect21{ get{ return _effect21;}}
	public float Effect22{ get{ return _effect22;}}
	public float Effect23{ get{ return _effect23;}}
	public float Effect24{ get{ return _effect24;}}
	public int Effect3{ get{ return _effect3;}}
	public float Effect31{ get{ return _effect31;}}
	public float Effect32{ get{ return _effect32;}}
	public float Effect33{ get{ return _effect33;}}
	public float Effect34{ get{ return _effect34;}}

	// 解析一行Cell
	public override void ParseRead(string [] cells)
	{
		// Column positions are fixed, and field order matches cell index 0 through 62, so cells
		// needs at least 63 entries. A shorter array throws IndexOutOfRangeException partway
		// through, after the fields for the earlier columns have already been overwritten.
		// Inserting a table column means shifting every index after it. int.Parse is called
		// without a culture, so it uses the current culture; it throws FormatException for
		// non-numeric text and OverflowException outside the int range.
		_id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		// Text cells are stored without trimming or conversion; extra columns past index 62 are
		// ignored.
		_name = cells[1];
		_skillicon = cells[2];
		// Integer cells accept an optional sign and surrounding whitespace under int.Parse
		// defaults, so -3 and 7 parse, but 7.0 throws FormatException.
		_type = int.Parse(MethodTools.ParseReadEmpty(cells[3]));
		_elementType = int.Parse(MethodTools.ParseReadEmpty(cells[4]));
		_description = cells[5];
		_skillbaselevel = int.Parse(MethodTools.ParseReadEmpty(cells[6]));
		_needStudy = int.Parse(MethodTools.ParseReadEmpty(cells[7]));
		_gold = int.Parse(MethodTools.ParseReadEmpty(cells[8]));
		_skillunlock = int.Parse(MethodTools.ParseReadEmpty(cells[9]));
		_skillanimaction = cells[10];
		_skillloopeffect = cells[11];
		_skillloopeffectPosition = int.Parse(MethodTools.ParseReadEmpty(cells[12]));
		_skillactioneffectmin = cells[13];
		_skillactioneffectmax = cells[14];
		_skillactioneffectPositon = int.Parse(MethodTools.ParseReadEmpty(cells[15]));
		_skillbulleteffectmin = cells[16];
		_skillbulleteffectmax = cells[17];
		_trapEffect = cells[18];
		_skillhiteffect = cells[19];
		_skillloopsfx = int.Parse(MethodTools.ParseReadEmpty(cells[20]));
		_skillactionsfx = int.Parse(MethodTools.ParseReadEmpty(cells[21]));
		_trapsfx = int.Parse(MethodTools.ParseReadEmpty(cells[22]));
		_skillhitsfx = int.Parse(MethodTools.ParseReadEmpty(cells[23]));
		_skilleffecttype = int.Parse(MethodTools.ParseReadEmpty(cells[24]));
		_skillcount = int.Parse(MethodTools.ParseReadEmpty(cells[25]));
		// Floats are parsed with the invariant culture, so a dot is the decimal point whatever the
		// device locale: 1.5 reads as 1.5. The default float style also allows group separators,
		// so a cell written as 1,5 reads as 15 rather than failing.
		_skillspeed = float.Parse(MethodTools.ParseReadEmpty(cells[26]), CultureInfo.InvariantCulture);
		_skillflytype = int.Parse(MethodTools.ParseReadEmpty(cells[27]));
		// float.Parse returns single precision, so a rate such as 0.1 is held as the nearest
		// float, about 0.100000001; comparisons against exact decimals need to allow for this.
		_skillundestroyrate = float.Parse(MethodTools.ParseReadEmpty(cells[28]), CultureInfo.InvariantCulture);
		_skillhitcountdown = float.Parse(MethodTools.ParseReadEmpty(cells[29]), CultureInfo.InvariantCulture);
		_skilllifetime = float.Parse(MethodTools.ParseReadEmpty(cells[30]), CultureInfo.InvariantCulture);
		_skillactiondistance = float.Parse(MethodTools.ParseReadEmpty(cells[31]), CultureInfo.InvariantCulture);
		_skillrange = float.Parse(MethodTools.ParseReadEmpty(cells[32]), CultureInfo.InvariantCulture);
		_skillcdtype = int.Parse(MethodTools.ParseReadEmpty(cells[33]));
		_skillcdtime = float.Parse(MethodTools.ParseReadEmpty(cells[34]), CultureInfo.InvariantCulture);
		_needLevel = int.Parse(MethodTools.ParseReadEmpty(cells[35]));
		_diamond = int.Parse(MethodTools.ParseReadEmpty(cells[36]));
		_skillwantpower = int.Parse(MethodTools.ParseReadEmpty(cells[37]));
		_skillwantpowerupparam = int.Parse(MethodTools.ParseReadEmpty(cells[38]));
		_skillaichoose = int.Parse(MethodTools.ParseReadEmpty(cells[39]));
		_skillaichoosePvp = int.Parse(MethodTools.ParseReadEmpty(cells[40]));
		_skillactiontarget = int.Parse(MethodTools.ParseReadEmpty(cells[41]));
		_skillactiontargetcount = int.Parse(MethodTools.ParseReadEmpty(cells[42]));
		_skillactionthenumof = int.Parse(MethodTools.ParseReadEmpty(cells[43]));
		_skillcritrate = float.Parse(MethodTools.ParseReadEmpty(cells[44]), CultureInfo.InvariantCulture);
		_skillpeopertyrate = int.Parse(MethodTools.ParseReadEmpty(cells[45]));
		_skilllevelpeopertyrate = int.Parse(MethodTools.ParseReadEmpty(cells[46]));
		_skillattackeffectcount = int.Parse(MethodTools.ParseReadEmpty(cells[47]));
		// Effect1 is parsed as an integer while its four companions _effect11 to _effect14 are
		// floats, so a fractional value in this column throws FormatException.
		_effect1 = int.Parse(MethodTools.ParseReadEmpty(cells[48]));
		_effect11 = float.Parse(MethodTools.ParseReadEmpty(cells[49]), CultureInfo.InvariantCulture);
		_effect12 = float.Parse(MethodTools.ParseReadEmpty(cells[50]), CultureInfo.InvariantCulture);
		_effect13 = float.Parse(MethodTools.ParseReadEmpty(cells[51]), CultureInfo.InvariantCulture);
		_effect14 = float.Parse(MethodTools.ParseReadEmpty(cells[52]), CultureInfo.InvariantCulture);
		// Same layout as the first group, shifted by five columns: the integer at 53 and its four
		// floats at 54 to 57.
		_effect2 = int.Parse(MethodTools.ParseReadEmpty(cells[53]));
		_effect21 = float.Parse(MethodTools.ParseReadEmpty(cells[54]), CultureInfo.InvariantCulture);
		_effect22 = float.Parse(MethodTools.ParseReadEmpty(cells[55]), CultureInfo.InvariantCulture);
		_effect23 = float.Parse(MethodTools.ParseReadEmpty(cells[56]), CultureInfo.InvariantCulture);
		_effect24 = float.Parse(MethodTools.ParseReadEmpty(cells[57]), CultureInfo.InvariantCulture);
		// Last group. Index 62 is the highest cell read, which sets the minimum row width of 63
		// cells.
		_effect3 = int.Parse(MethodTools.ParseReadEmpty(cells[58]));
		_effect31 = float.Parse(MethodTools.ParseReadEmpty(cells[59]), CultureInfo.InvariantCulture);
		_effect32 = float.Parse(MethodTools.ParseReadEmpty(cells[60]), CultureInfo.InvariantCulture);
		_effect33 = float.Parse(MethodTools.ParseReadEmpty(cells[61]), CultureInfo.InvariantCulture);
		_effect34 = float.Parse(MethodTools.ParseReadEmpty(cells[62]), CultureInfo.InvariantCulture);
		
	}
	
	// 克隆
	public virtual void CloneTD(SkillTableTD target)
	{
		// A null target throws NullReferenceException on this first read, before any field of this
		// row has changed.
		_id = target._id;
		// Strings are copied by reference. .NET strings are immutable, so neither row can alter
		// the other's text through this sharing.
		_name = target._name;
		_skillicon = target._skillicon;
		_type = target._type;
		_elementType = target._elementType;
		_description = target._description;
		_skillbaselevel = target._skillbaselevel;
		_needStudy = target._needStudy;
		_gold = target._gold;
		_skillunlock = target._skillunlock;
		_skillanimaction = target._skillanimaction;
		_skillloopeffect = target._skillloopeffect;
		_skillloopeffectPosition = target._skillloopeffectPosition;
		_skillactioneffectmin = target._skillactioneffectmin;
		_skillactioneffectmax = target._skillactioneffectmax;
		_skillactioneffectPositon = target._skillactioneffectPositon;
		_skillbulleteffectmin = target._skillbulleteffectmin;
		_skillbulleteffectmax = target._skillbulleteffectmax;
		_trapEffect = target._trapEffect;
		_skillhiteffect = target._skillhiteffect;
		_skillloopsfx = target._skillloopsfx;
		_skillactionsfx = target._skillactionsfx;
		_trapsfx = target._trapsfx;
		_skillhitsfx = target._skillhitsfx;
		_skilleffecttype = target._skilleffecttype;
		_skillcount = target._skillcount;
		_skillspeed = target._skillspeed;
		_skillflytype = target._skillflytype;
		_skillundestroyrate = target._skillundestroyrate;
		_skillhitcountdown = target._skillhitcountdown;
		_skilllifetime = target._skilllifetime;
		_skillactiondistance = target._skillactiondistance;
		_skillrange = target._skillrange;
		_skillcdtype = target._skillcdtype;
		_skillcdtime = target._skillcdtime;
		_needLevel = target._needLevel;
		_diamond = target._diamond;
		_skillwantpower = target._skillwantpower;
		_skillwantpowerupparam = target._skillwantpowerupparam;
		_skillaichoose = target._skillaichoose;
		_skillaichoosePvp = target._skillaichoosePvp;
		_skillactiontarget = target._skillactiontarget;
		_skillactiontargetcount = target._skillactiontargetcount;
		_skillactionthenumof = target._skillactionthenumof;
		_skillcritrate = target._skillcritrate;
		_skillpeopertyrate = target._skillpeopertyrate;
		_skilllevelpeopertyrate = target._skilllevelpeopertyrate;
		_skillattackeffectcount = target._skillattackeffectcount;
		_effect1 = target._effect1;
		_effect11 = target._effect11;
		_effect12 = target._effect12;
		_effect13 = target._effect13;
		_effect14 = target._effect14;
		_effect2 = target._effect2;
		_effect21 = target._effect21;
		_effect22 = target._effect22;
		_effect23 = target._effect23;
		_effect24 = target._effect24;
		_effect3 = target._effect3;
		_effect31 = target._effect31;
		_effect32 = target._effect32;
		_effect33 = target._effect33;
		_effect34 = target._effect34;

		// Called only after every field has been copied, so whatever it does sees the complete
		// copied state; ParseRead does not make this call.
		OnCloneFinish();
	}
}
