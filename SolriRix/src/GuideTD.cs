/// <summary>
/// Holds one guide row made of a header and twelve numbered steps. ParseRead reads the header from
/// cells 0 to 4 and then each step as a block of five cells: description key, Adress, position, end
/// flag and voice. CloneTD copies every field from another row and then calls OnCloneFinish. The
/// property getters return the stored values, with Name and each Describe passed through
/// TableTranslatorMgr on every read.
/// </summary>
public class GuideTD : TabledataRow
{
	protected	int	_id;
	protected	string	_name;
	protected	int	_type;
	/// <summary>
	/// Stored as raw text and returned unchanged by Condition; no parsing or translation is
	/// applied.
	/// </summary>
	protected	string	_condition;
	/// <summary>
	/// Set only when cell 4 is exactly TRUE; any other text gives false.
	/// </summary>
	protected	bool	_restart;
	/// <summary>
	/// First field of step 1. Each of the twelve steps repeats the same five fields in the same
	/// order, and that order matches the column order ParseRead expects.
	/// </summary>
	protected	string	_describe1;
	/// <summary>
	/// Kept under this name with its odd spelling; the value is returned as stored, without
	/// translation.
	/// </summary>
	protected	string	_adress1;
	protected	int	_position1;
	protected	bool	_end1;
	protected	int	_voice1;
	protected	string	_describe2;
	protected	string	_adress2;
	protected	int	_position2;
	protected	bool	_end2;
	protected	int	_voice2;
	protected	string	_describe3;
	protected	string	_adress3;
	protected	int	_position3;
	protected	bool	_end3;
	protected	int	_voice3;
	protected	string	_describe4;
	protected	string	_adress4;
	protected	int	_position4;
	protected	bool	_end4;
	protected	int	_voice4;
	protected	string	_describe5;
	protected	string	_adress5;
	protected	int	_position5;
	protected	bool	_end5;
	protected	int	_voice5;
	protected	string	_describe6;
	protected	string	_adress6;
	protected	int	_position6;
	protected	bool	_end6;
	protected	int	_voice6;
	protected	string	_describe7;
	protected	string	_adress7;
	protected	int	_position7;
	protected	bool	_end7;
	protected	int	_voice7;
	protected	string	_describe8;
	protected	string	_adress8;
	protected	int	_position8;
	protected	bool	_end8;
	protected	int	_voice8;
	protected	string	_describe9;
	protected	string	_adress9;
	protected	int	_position9;
	protected	bool	_end9;
	protected	int	_voice9;
	protected	string	_describe10;
	protected	string	_adress10;
	protected	int	_position10;
	protected	bool	_end10;
	protected	int	_voice10;
	protected	string	_describe11;
	protected	string	_adress11;
	protected	int	_position11;
	protected	bool	_end11;
	protected	int	_voice11;
	protected	string	_describe12;
	protected	string	_adress12;
	protected	int	_position12;
	protected	bool	_end12;
	protected	int	_voice12;

	public int Id { get {return _id; } }
	public string Name { get {return Singleton<TableTranslatorMgr>.Instance[_name]; } }
	public int Type { get {return _type; } }
	public string Condition { get {return _condition; } }
	public bool Restart { get {return _restart; } }
	/// <summary>
	/// Each DescribeN getter calls the translator indexer on every access, so repeated reads repeat
	/// the lookup.
	/// </summary>
	public string Describe1 { get {return Singleton<TableTranslatorMgr>.Instance[_describe1]; } }
	/// <summary>
	/// The AdressN getters return the stored text directly, and so do PositionN, EndN and VoiceN.
	/// </summary>
	public string Adress1 { get {return _adress1; } }
	public int Position1 { get {return _position1; } }
	public bool End1 { get {return _end1; } }
	public int Voice1 { get {return _voice1; } }
	public string Describe2 { get {return Singleton<TableTranslatorMgr>.Instance[_describe2]; } }
	public string Adress2 { get {return _adress2; } }
	public int Position2 { get {return _position2; } }
	public bool End2 { get {return _end2; } }
	public int Voice2 { get {return _voice2; } }
	public string Describe3 { get {return Singleton<TableTranslatorMgr>.Instance[_describe3]; } }
	public string Adress3 { get {return _adress3; } }
	public int Position3 { get {return _position3; } }
	public bool End3 { get {return _end3; } }
	public int Voice3 { get {return _voice3; } }
	public string Describe4 { get {return Singleton<TableTranslatorMgr>.Instance[_describe4]; } }
	public string Adress4 { get {return _adress4; } }
	public int Position4 { get {return _position4; } }
	public bool End4 { get {return _end4; } }
	public int Voice4 { get {return _voice4; } }
	public string Describe5 { get {return Singleton<TableTranslatorMgr>.Instance[_describe5]; } }
	public string Adress5 { get {return _adress5; } }
	public int Position5 { get {return _position5; } }
	public bool End5 { get {return _end5; } }
	public int Voice5 { get {return _voice5; } }
	public string Describe6 { get {return Singleton<TableTranslatorMgr>.Instance[_describe6]; } }
	public string Adress6 { get {return _adress6; } }
	public int Position6 { get {return _position6; } }
	public bool End6 { get {return _end6; } }
	public int Voice6 { get {return _voice6; } }
	public string Describe7 { get {return Singleton<TableTranslatorMgr>.Instance[_describe7]; } }
	public string Adress7 { get {return _adress7; } }
	public int Position7 { get {return _position7; } }
	public bool End7 { get {return _end7; } }
	public int Voice7 { get {return _voice7; } }
	public string Describe8 { get {return Singleton<TableTranslatorMgr>.Instance[_describe8]; } }
	public string Adress8 { get {return _adress8; } }
	public int Position8 { get {return _position8; } }
	public bool End8 { get {return _end8; } }
	public int Voice8 { get {return _voice8; } }
	public string Describe9 { get {return Singleton<TableTranslatorMgr>.Instance[_describe9]; } }
	public string Adress9 { get {return _adress9; } }
	public int Position9 { get {return _position9; } }
	public bool End9 { get {return _end9; } }
	public int Voice9 { get {return _voice9; } }
	public string Describe10 { get {return Singleton<TableTranslatorMgr>.Instance[_describe10]; } }
	public string Adress10 { get {return _adress10; } }
	public int Position10 { get {return _position10; } }
	public bool End10 { get {return _end10; } }
	public int Voice10 { get {return _voice10; } }
	public string Describe11 { get {return Singleton<TableTranslatorMgr>.Instance[_describe11]; } }
	public string Adress11 { get {return _adress11; } }
	public int Position11 { get {return _position11; } }
	public bool End11 { get {return _end11; } }
	public int Voice11 { get {return _voice11; } }
	public string Describe12 { get {return Singleton<TableTranslatorMgr>.Instance[_describe12]; } }
	public string Adress12 { get {return _adress12; } }
	public int Position12 { get {return _position12; } }
	public bool End12 { get {return _end12; } }
	public int Voice12 { get {return _voice12; } }

	/// <summary>
	/// Step n, for n from 1 to 12, starts at cell 5n: describe at 5n, Adress at 5n+1, position at
	/// 5n+2, end at 5n+3 and voice at 5n+4. For step 3 that gives cells 15 to 19. The last cell
	/// read is 64, so the array needs at least 65 entries, or IndexOutOfRangeException leaves the
	/// later steps unchanged.
	/// </summary>
	public override void ParseRead(string[] cells)
	{
		_id	= int.Parse (MethodTools.ParseReadEmpty(cells[0]));
		_name	= (cells[1]);
		_type	= int.Parse (MethodTools.ParseReadEmpty(cells[2]));
		_condition	= (cells[3]);
		// Case-sensitive match against the exact text TRUE; true or True gives false, and a null
		// cell throws NullReferenceException.
		_restart	= cells[4].Equals ("TRUE") ? true : false;
		// Step 1 occupies cells 5 through 9, following the 5n layout.
		_describe1	= (cells[5]);
		_adress1	= (cells[6]);
		// int.Parse throws if the text handed to it is not a whole number in the Int32 range,
		// which stops every field after this one from being read.
		_position1	= int.Parse (MethodTools.ParseReadEmpty(cells[7]));
		// Each EndN flag follows the same TRUE-only rule as Restart.
		_end1	= cells[8].Equals ("TRUE") ? true : false;
		_voice1	= int.Parse (MethodTools.ParseReadEmpty(cells[9]));
		// Step 2 begins at cell 10; each later step moves five cells further on.
		_describe2	= (cells[10]);
		_adress2	= (cells[11]);
		_position2	= int.Parse (MethodTools.ParseReadEmpty(cells[12]));
		_end2	= cells[13].Equals ("TRUE") ? true : false;
		_voice2	= int.Parse (MethodTools.ParseReadEmpty(cells[14]));
		_describe3	= (cells[15]);
		_adress3	= (cells[16]);
		_position3	= int.Parse (MethodTools.ParseReadEmpty(cells[17]));
		_end3	= cells[18].Equals ("TRUE") ? true : false;
		_voice3	= int.Parse (MethodTools.ParseReadEmpty(cells[19]));
		_describe4	= (cells[20]);
		_adress4	= (cells[21]);
		_position4	= int.Parse (MethodTools.ParseReadEmpty(cells[22]));
		_end4	= cells[23].Equals ("TRUE") ? true : false;
		_voice4	= int.Parse (MethodTools.ParseReadEmpty(cells[24]));
		_describe5	= (cells[25]);
		_adress5	= (cells[26]);
		_position5	= int.Parse (MethodTools.ParseReadEmpty(cells[27]));
		_end5	= cells[28].Equals ("TRUE") ? true : false;
		_voice5	= int.Parse (MethodTools.ParseReadEmpty(cells[29]));
		_describe6	= (cells[30]);
		_adress6	= (cells[31]);
		_position6	= int.Parse (MethodTools.ParseReadEmpty(cells[32]));
		_end6	= cells[33].Equals ("TRUE") ? true : false;
		_voice6	= int.Parse (MethodTools.ParseReadEmpty(cells[34]));
		_describe7	= (cells[35]);
		_adress7	= (cells[36]);
		_position7	= int.Parse (MethodTools.ParseReadEmpty(cells[37]));
		_end7	= cells[38].Equals ("TRUE") ? true : false;
		_voice7	= int.Parse (MethodTools.ParseReadEmpty(cells[39]));
		_describe8	= (cells[40]);
		_adress8	= (cells[41]);
		_position8	= int.Parse (MethodTools.ParseReadEmpty(cells[42]));
		_end8	= cells[43].Equals ("TRUE") ? true : false;
		_voice8	= int.Parse (MethodTools.ParseReadEmpty(cells[44]));
		_describe9	= (cells[45]);
		_adress9	= (cells[46]);
		_position9	= int.Parse (MethodTools.ParseReadEmpty(cells[47]));
		_end9	= cells[48].Equals ("TRUE") ? true : false;
		_voice9	= int.Parse (MethodTools.ParseReadEmpty(cells[49]));
		_describe10	= (cells[50]);
		_adress10	= (cells[51]);
		_position10	= int.Parse (MethodTools.ParseReadEmpty(cells[52]));
		_end10	= cells[53].Equals ("TRUE") ? true : false;
		_voice10	= int.Parse (MethodTools.ParseReadEmpty(cells[54]));
		_describe11	= (cells[55]);
		_adress11	= (cells[56]);
		_position11	= int.Parse (MethodTools.ParseReadEmpty(cells[57]));
		_end11	= cells[58].Equals ("TRUE") ? true : false;
		_voice11	= int.Parse (MethodTools.ParseReadEmpty(cells[59]));
		// Step 12 fills the final block, cells 60 through 64.
		_describe12	= (cells[60]);
		_adress12	= (cells[61]);
		_position12	= int.Parse (MethodTools.ParseReadEmpty(cells[62]));
		_end12	= cells[63].Equals ("TRUE") ? true : false;
		_voice12	= int.Parse (MethodTools.ParseReadEmpty(cells[64]));
	}

	/// <summary>
	/// Copies all 65 fields from the target, overwriting this row completely, including Id.
	/// Describe and Name stay untranslated keys, so the copy resolves them through the translator
	/// exactly as the source does.
	/// </summary>
	public virtual void CloneTD (GuideTD target) {
		_id = target._id;
		_name = target._name;
		_type = target._type;
		_condition = target._condition;
		_restart = target._restart;
		_describe1 = target._describe1;
		_adress1 = target._adress1;
		_position1 = target._position1;
		_end1 = target._end1;
		_voice1 = target._voice1;
		_describe2 = target._describe2;
		_adress2 = target._adress2;
		_position2 = target._position2;
		_end2 = target._end2;
		_voice2 = target._voice2;
		_describe3 = target._describe3;
		_adress3 = target._adress3;
		_position3 = target._position3;
		_end3 = target._end3;
		_voice3 = target._voice3;
		_describe4 = target._describe4;
		_adress4 = target._adress4;
		_position4 = target._position4;
		_end4 = target._end4;
		_voice4 = target._voice4;
		_describe5 = target._describe5;
		_adress5 = target._adress5;
		_position5 = target._position5;
		_end5 = target._end5;
		_voice5 = target._voice5;
		_describe6 = target._describe6;
		_adress6 = target._adress6;
		_position6 = target._position6;
		_end6 = target._end6;
		_voice6 = target._voice6;
		_describe7 = target._describe7;
		_adress7 = target._adress7;
		_position7 = target._position7;
		_end7 = target._end7;
		_voice7 = target._voice7;
		_describe8 = target._describe8;
		_adress8 = target._adress8;
		_position8 = target._position8;
		_end8 = target._end8;
		_voice8 = target._voice8;
		_describe9 = target._describe9;
		_adress9 = target._adress9;
		_position9 = target._position9;
		_end9 = target._end9;
		_voice9 = target._voice9;
		_describe10 = target._describe10;
		_adress10 = target._adress10;
		_position10 = target._position10;
		_end10 = target._end10;
		_voice10 = target._voice10;
		_describe11 = target._describe11;
		_adress11 = target._adress11;
		_position11 = target._position11;
		_end11 = target._end11;
		_voice11 = target._voice11;
		_describe12 = target._describe12;
		_adress12 = target._adress12;
		_position12 = target._position12;
		_end12 = target._end12;
		_voice12 = target._voice12;

		// Runs only after every step has been copied.
		OnCloneFinish();
	}
}
