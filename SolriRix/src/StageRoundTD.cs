/*
 * Holds one row of a stage's wave table as plain values. ParseRead fills every private field from
 * a string array at fixed cell positions, and CloneTD fills the same fields from another row and
 * then calls OnCloneFinish. The read-only properties only return those fields, with no checks or
 * conversion. Until one of the two writers has run, every numeric field is 0 and every
 * RefreshPosition is null. Both writers assign each field in the same slot order, one wave slot
 * after another.
 */
using System.Globalization;

/// <summary>
/// One row of the stage round table. Cells 0 and 1 hold the id and the wave count, then six wave
/// slots follow, nine cells each. All six slots are always read, whatever WaveNum says.
/// </summary>
public class StageRoundTD : TabledataRow
{
	/// <summary>
	/// Fields are only written by ParseRead and CloneTD. Every field in that pair must be kept in
	/// step, or a cloned row silently keeps stale values.
	/// </summary>
	private int _id;
	/// <summary>
	/// Nothing in this class compares this count with the six slots, so a value above 6 has no
	/// matching WaveIntervalN to MonsterIntervalMaxN properties, and a value below 6 still leaves
	/// the unused slots filled.
	/// </summary>
	private int _waveNum;
	/// <summary>
	/// Each wave slot has nine fields declared in cell order. For wave 1 that runs from
	/// _waveInterval1 at cell 2 to _waveReplaceTime1 at cell 10.
	/// </summary>
	private float _waveInterval1;
	private int _monsterId1;
	private int _monsterNum1;
	/// <summary>
	/// Kept exactly as the cell text, with no ParseReadEmpty step, unlike the numeric cells.
	/// </summary>
	private string _refreshPosition1;
	/// <summary>
	/// The min and max are stored exactly as read, and nothing here requires min to be at most max.
	/// </summary>
	private float _monsterIntervalMin1;
	private float _monsterIntervalMax1;
	private int _coinModel1;
	private int _replace1;
	private float _waveReplaceTime1;
	/// <summary>
	/// The wave 2 fields repeat the wave 1 types in the same order: float, int, int, string, float,
	/// float, int, int, float.
	/// </summary>
	private float _waveInterval2;
	private int _monsterId2;
	private int _monsterNum2;
	private string _refreshPosition2;
	private float _monsterIntervalMin2;
	private float _monsterIntervalMax2;
	private int _coinModel2;
	private int _replace2;
	private float _waveReplaceTime2;
	private float _waveInterval3;
	private int _monsterId3;
	private int _monsterNum3;
	private string _refreshPosition3;
	private float _monsterIntervalMin3;
	private float _monsterIntervalMax3;
	private int _coinModel3;
	private int _replace3;
	private float _waveReplaceTime3;
	private float _waveInterval4;
	private int _monsterId4;
	private int _monsterNum4;
	private string _refreshPosition4;
	private float _monsterIntervalMin4;
	private float _monsterIntervalMax4;
	private int _coinModel4;
	private int _replace4;
	private float _waveReplaceTime4;
	private float _waveInterval5;
	private int _monsterId5;
	private int _monsterNum5;
	private string _refreshPosition5;
	private float _monsterIntervalMin5;
	private float _monsterIntervalMax5;
	private int _coinModel5;
	private int _replace5;
	private float _waveReplaceTime5;
	/// <summary>
	/// The wave 6 fields are the last slot, read from cells 47 to 55.
	/// </summary>
	private float _waveInterval6;
	private int _monsterId6;
	private int _monsterNum6;
	private string _refreshPosition6;
	private float _monsterIntervalMin6;
	private float _monsterIntervalMax6;
	private int _coinModel6;
	private int _replace6;
	private float _waveReplaceTime6;

	/// <summary>
	/// The constructor sets nothing, so a row built this way holds defaults until ParseRead or
	/// CloneTD runs.
	/// </summary>
	public StageRoundTD()
	{
	}

	/// <summary>
	/// There is no setter, so Id and every other property change only through ParseRead or CloneTD.
	/// </summary>
	public int Id
	{
		get
		{
			return this._id;
		}
	}

	/// <summary>
	/// WaveNum is returned as parsed, and no getter for a slot consults it.
	/// </summary>
	public int WaveNum
	{
		get
		{
			return this._waveNum;
		}
	}

	/// <summary>
	/// The wave 1 getters return the stored values, so a blank cell shows up here as whatever
	/// ParseReadEmpty and the parse turned it into.
	/// </summary>
	public float WaveInterval1
	{
		get
		{
			return this._waveInterval1;
		}
	}

	public int MonsterId1
	{
		get
		{
			return this._monsterId1;
		}
	}

	public int MonsterNum1
	{
		get
		{
			return this._monsterNum1;
		}
	}

	/// <summary>
	/// This can be null or empty when the source cell was, because ParseRead stores the cell text
	/// without a ParseReadEmpty step.
	/// </summary>
	public string RefreshPosition1
	{
		get
		{
			return this._refreshPosition1;
		}
	}

	public float MonsterIntervalMin1
	{
		get
		{
			return this._monsterIntervalMin1;
		}
	}

	public float MonsterIntervalMax1
	{
		get
		{
			return this._monsterIntervalMax1;
		}
	}

	public int CoinModel1
	{
		get
		{
			return this._coinModel1;
		}
	}

	public int Replace1
	{
		get
		{
			return this._replace1;
		}
	}

	public float WaveReplaceTime1
	{
		get
		{
			return this._waveReplaceTime1;
		}
	}

	/// <summary>
	/// The wave 2 getters follow the same pattern as wave 1, backed by cells 11 to 19.
	/// </summary>
	public float WaveInterval2
	{
		get
		{
			return this._waveInterval2;
		}
	}

	public int MonsterId2
	{
		get
		{
			return this._monsterId2;
		}
	}

	public int MonsterNum2
	{
		get
		{
			return this._monsterNum2;
		}
	}

	public string RefreshPosition2
	{
		get
		{
			return this._refreshPosition2;
		}
	}

	public float MonsterIntervalMin2
	{
		get
		{
			return this._monsterIntervalMin2;
		}
	}

	public float MonsterIntervalMax2
	{
		get
		{
			return this._monsterIntervalMax2;
		}
	}

	public int CoinModel2
	{
		get
		{
			return this._coinModel2;
		}
	}

	public int Replace2
	{
		get
		{
			return this._replace2;
		}
	}

	public float WaveReplaceTime2
	{
		get
		{
			return this._waveReplaceTime2;
		}
	}

	/// <summary>
	/// The wave 3 getters are backed by cells 20 to 28.
	/// </summary>
	public float WaveInterval3
	{
		get
		{
			return this._waveInterval3;
		}
	}

	public int MonsterId3
	{
		get
		{
			return this._monsterId3;
		}
	}

	public int MonsterNum3
	{
		get
		{
			return this._monsterNum3;
		}
	}

	public string RefreshPosition3
	{
		get
		{
			return this._refreshPosition3;
		}
	}

	public float MonsterIntervalMin3
	{
		get
		{
			return this._monsterIntervalMin3;
		}
	}

	public float MonsterIntervalMax3
	{
		get
		{
			return this._monsterIntervalMax3;
		}
	}

	public int CoinModel3
	{
		get
		{
			return this._coinModel3;
		}
	}

	public int Replace3
	{
		get
		{
			return this._replace3;
		}
	}

	public float WaveReplaceTime3
	{
		get
		{
			return this._waveReplaceTime3;
		}
	}

	/// <summary>
	/// The wave 4 getters are backed by cells 29 to 37.
	/// </summary>
	public float WaveInterval4
	{
		get
		{
			return this._waveInterval4;
		}
	}

	public int MonsterId4
	{
		get
		{
			return this._monsterId4;
		}
	}

	public int MonsterNum4
	{
		get
		{
			return this._monsterNum4;
		}
	}

	public string RefreshPosition4
	{
		get
		{
			return this._refreshPosition4;
		}
	}

	public float MonsterIntervalMin4
	{
		get
		{
			return this._monsterIntervalMin4;
		}
	}

	public float MonsterIntervalMax4
	{
		get
		{
			return this._monsterIntervalMax4;
		}
	}

	public int CoinModel4
	{
		get
		{
			return this._coinModel4;
		}
	}

	public int Replace4
	{
		get
		{
			return this._replace4;
		}
	}

	public float WaveReplaceTime4
	{
		get
		{
			return this._waveReplaceTime4;
		}
	}

	/// <summary>
	/// The wave 5 getters are backed by cells 38 to 46.
	/// </summary>
	public float WaveInterval5
	{
		get
		{
			return this._waveInterval5;
		}
	}

	public int MonsterId5
	{
		get
		{
			return this._monsterId5;
		}
	}

	public int MonsterNum5
	{
		get
		{
			return this._monsterNum5;
		}
	}

	public string RefreshPosition5
	{
		get
		{
			return this._refreshPosition5;
		}
	}

	public float MonsterIntervalMin5
	{
		get
		{
			return this._monsterIntervalMin5;
		}
	}

	public float MonsterIntervalMax5
	{
		get
		{
			return this._monsterIntervalMax5;
		}
	}

	public int CoinModel5
	{
		get
		{
			return this._coinModel5;
		}
	}

	public int Replace5
	{
		get
		{
			return this._replace5;
		}
	}

	public float WaveReplaceTime5
	{
		get
		{
			return this._waveReplaceTime5;
		}
	}

	/// <summary>
	/// The wave 6 getters are backed by cells 47 to 55, the last cells ParseRead reads.
	/// </summary>
	public float WaveInterval6
	{
		get
		{
			return this._waveInterval6;
		}
	}

	public int MonsterId6
	{
		get
		{
			return this._monsterId6;
		}
	}

	public int MonsterNum6
	{
		get
		{
			return this._monsterNum6;
		}
	}

	public string RefreshPosition6
	{
		get
		{
			return this._refreshPosition6;
		}
	}

	public float MonsterIntervalMin6
	{
		get
		{
			return this._monsterIntervalMin6;
		}
	}

	public float MonsterIntervalMax6
	{
		get
		{
			return this._monsterIntervalMax6;
		}
	}

	public int CoinModel6
	{
		get
		{
			return this._coinModel6;
		}
	}

	public int Replace6
	{
		get
		{
			return this._replace6;
		}
	}

	public float WaveReplaceTime6
	{
		get
		{
			return this._waveReplaceTime6;
		}
	}

	/// <summary>
	/// Cell positions are fixed. A row with fewer than 56 cells throws IndexOutOfRangeException
	/// partway through, leaving the earlier fields already overwritten. A numeric cell that
	/// int.Parse or float.Parse rejects throws FormatException in the same way.
	/// </summary>
	public override void ParseRead(string[] cells)
	{
		// Every numeric cell passes through ParseReadEmpty before parsing, so how a blank numeric
		// cell comes out depends on that helper. Dropping the wrapper changes how blank cells are
		// handled.
		this._id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		// int.Parse gets no culture argument here or on the other int cells, so it follows the
		// current culture's number format. Only the float cells pin InvariantCulture.
		this._waveNum = int.Parse(MethodTools.ParseReadEmpty(cells[1]));
		// Wave k starts at cell 2 + 9 * (k - 1). For example, wave 3 starts at 2 + 18 = 20 and its
		// refresh position is at 20 + 3 = 23. Inserting a column shifts every later slot.
		this._waveInterval1 = float.Parse(MethodTools.ParseReadEmpty(cells[2]), CultureInfo.InvariantCulture);
		// The id and count cells use the same wrapper as every other numeric cell. A cell that
		// ParseReadEmpty returns unchanged but that is not an integer throws FormatException here.
		this._monsterId1 = int.Parse(MethodTools.ParseReadEmpty(cells[3]));
		this._monsterNum1 = int.Parse(MethodTools.ParseReadEmpty(cells[4]));
		// The string cell is stored as is. A null or empty cell passes straight through to
		// RefreshPosition1.
		this._refreshPosition1 = cells[5];
		// float.Parse is given the invariant culture, so the same cell text reads the same
		// whatever the device's decimal separator is.
		this._monsterIntervalMin1 = float.Parse(MethodTools.ParseReadEmpty(cells[6]), CultureInfo.InvariantCulture);
		this._monsterIntervalMax1 = float.Parse(MethodTools.ParseReadEmpty(cells[7]), CultureInfo.InvariantCulture);
		// Cells 8 and 9 close the integer part of slot 1, and cell 10 is its last float.
		this._coinModel1 = int.Parse(MethodTools.ParseReadEmpty(cells[8]));
		this._replace1 = int.Parse(MethodTools.ParseReadEmpty(cells[9]));
		this._waveReplaceTime1 = float.Parse(MethodTools.ParseReadEmpty(cells[10]), CultureInfo.InvariantCulture);
		// Wave 2 is the same nine-cell layout as wave 1, starting at cell 11.
		this._waveInterval2 = float.Parse(MethodTools.ParseReadEmpty(cells[11]), CultureInfo.InvariantCulture);
		// The wave 2 cells are 11 plus the same offsets as wave 1: id at offset 1, count at 2,
		// position at 3.
		this._monsterId2 = int.Parse(MethodTools.ParseReadEmpty(cells[12]));
		this._monsterNum2 = int.Parse(MethodTools.ParseReadEmpty(cells[13]));
		// Cell 14 is 11 + 3, the refresh-position offset inside a slot. It is stored raw like cell
		// 5.
		this._refreshPosition2 = cells[14];
		this._monsterIntervalMin2 = float.Parse(MethodTools.ParseReadEmpty(cells[15]), CultureInfo.InvariantCulture);
		this._monsterIntervalMax2 = float.Parse(MethodTools.ParseReadEmpty(cells[16]), CultureInfo.InvariantCulture);
		this._coinModel2 = int.Parse(MethodTools.ParseReadEmpty(cells[17]));
		this._replace2 = int.Parse(MethodTools.ParseReadEmpty(cells[18]));
		this._waveReplaceTime2 = float.Parse(MethodTools.ParseReadEmpty(cells[19]), CultureInfo.InvariantCulture);
		// From here each later slot repeats the block above with every cell index shifted by
		// another 9.
		this._waveInterval3 = float.Parse(MethodTools.ParseReadEmpty(cells[20]), CultureInfo.InvariantCulture);
		this._monsterId3 = int.Parse(MethodTools.ParseReadEmpty(cells[21]));
		this._monsterNum3 = int.Parse(MethodTools.ParseReadEmpty(cells[22]));
		this._refreshPosition3 = cells[23];
		this._monsterIntervalMin3 = float.Parse(MethodTools.ParseReadEmpty(cells[24]), CultureInfo.InvariantCulture);
		this._monsterIntervalMax3 = float.Parse(MethodTools.ParseReadEmpty(cells[25]), CultureInfo.InvariantCulture);
		this._coinModel3 = int.Parse(MethodTools.ParseReadEmpty(cells[26]));
		this._replace3 = int.Parse(MethodTools.ParseReadEmpty(cells[27]));
		this._waveReplaceTime3 = float.Parse(MethodTools.ParseReadEmpty(cells[28]), CultureInfo.InvariantCulture);
		// Wave 4 starts at cell 2 + 9 * 3 = 29.
		this._waveInterval4 = float.Parse(MethodTools.ParseReadEmpty(cells[29]), CultureInfo.InvariantCulture);
		this._monsterId4 = int.Parse(MethodTools.ParseReadEmpty(cells[30]));
		this._monsterNum4 = int.Parse(MethodTools.ParseReadEmpty(cells[31]));
		this._refreshPosition4 = cells[32];
		this._monsterIntervalMin4 = float.Parse(MethodTools.ParseReadEmpty(cells[33]), CultureInfo.InvariantCulture);
		this._monsterIntervalMax4 = float.Parse(MethodTools.ParseReadEmpty(cells[34]), CultureInfo.InvariantCulture);
		this._coinModel4 = int.Parse(MethodTools.ParseReadEmpty(cells[35]));
		this._replace4 = int.Parse(MethodTools.ParseReadEmpty(cells[36]));
		this._waveReplaceTime4 = float.Parse(MethodTools.ParseReadEmpty(cells[37]), CultureInfo.InvariantCulture);
		// Wave 5 starts at cell 2 + 9 * 4 = 38.
		this._waveInterval5 = float.Parse(MethodTools.ParseReadEmpty(cells[38]), CultureInfo.InvariantCulture);
		this._monsterId5 = int.Parse(MethodTools.ParseReadEmpty(cells[39]));
		this._monsterNum5 = int.Parse(MethodTools.ParseReadEmpty(cells[40]));
		this._refreshPosition5 = cells[41];
		this._monsterIntervalMin5 = float.Parse(MethodTools.ParseReadEmpty(cells[42]), CultureInfo.InvariantCulture);
		this._monsterIntervalMax5 = float.Parse(MethodTools.ParseReadEmpty(cells[43]), CultureInfo.InvariantCulture);
		this._coinModel5 = int.Parse(MethodTools.ParseReadEmpty(cells[44]));
		this._replace5 = int.Parse(MethodTools.ParseReadEmpty(cells[45]));
		this._waveReplaceTime5 = float.Parse(MethodTools.ParseReadEmpty(cells[46]), CultureInfo.InvariantCulture);
		// Wave 6 ends at cell 55, so the table needs at least 56 columns.
		this._waveInterval6 = float.Parse(MethodTools.ParseReadEmpty(cells[47]), CultureInfo.InvariantCulture);
		this._monsterId6 = int.Parse(MethodTools.ParseReadEmpty(cells[48]));
		this._monsterNum6 = int.Parse(MethodTools.ParseReadEmpty(cells[49]));
		// Cell 50 is 47 + 3, the wave 6 refresh position, and it is kept as raw text.
		this._refreshPosition6 = cells[50];
		this._monsterIntervalMin6 = float.Parse(MethodTools.ParseReadEmpty(cells[51]), CultureInfo.InvariantCulture);
		this._monsterIntervalMax6 = float.Parse(MethodTools.ParseReadEmpty(cells[52]), CultureInfo.InvariantCulture);
		this._coinModel6 = int.Parse(MethodTools.ParseReadEmpty(cells[53]));
		this._replace6 = int.Parse(MethodTools.ParseReadEmpty(cells[54]));
		// Cells beyond index 55 are never read, so a wider row parses the same as a 56-cell one.
		this._waveReplaceTime6 = float.Parse(MethodTools.ParseReadEmpty(cells[55]), CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Copies every field of another row into this one, then runs OnCloneFinish. Strings are
	/// shared, not duplicated, which is harmless because strings are immutable. Passing null throws
	/// NullReferenceException on the first line, before anything is changed.
	/// </summary>
	public virtual void CloneTD(StageRoundTD target)
	{
		// If target is this same row, each field is assigned to itself and OnCloneFinish still
		// runs.
		this._id = target._id;
		this._waveNum = target._waveNum;
		// The wave fields are copied in the same order ParseRead reads them. A field added to a
		// slot belongs at the matching position in both methods, so the two are easy to compare.
		this._waveInterval1 = target._waveInterval1;
		this._monsterId1 = target._monsterId1;
		this._monsterNum1 = target._monsterNum1;
		// Only the string reference is copied, so both rows return the same RefreshPosition1
		// instance.
		this._refreshPosition1 = target._refreshPosition1;
		this._monsterIntervalMin1 = target._monsterIntervalMin1;
		this._monsterIntervalMax1 = target._monsterIntervalMax1;
		this._coinModel1 = target._coinModel1;
		this._replace1 = target._replace1;
		this._waveReplaceTime1 = target._waveReplaceTime1;
		// Wave 2 copying starts here and mirrors the nine-field pattern of wave 1.
		this._waveInterval2 = target._waveInterval2;
		this._monsterId2 = target._monsterId2;
		this._monsterNum2 = target._monsterNum2;
		this._refreshPosition2 = target._refreshPosition2;
		this._monsterIntervalMin2 = target._monsterIntervalMin2;
		this._monsterIntervalMax2 = target._monsterIntervalMax2;
		this._coinModel2 = target._coinModel2;
		this._replace2 = target._replace2;
		this._waveReplaceTime2 = target._waveReplaceTime2;
		this._waveInterval3 = target._waveInterval3;
		this._monsterId3 = target._monsterId3;
		this._monsterNum3 = target._monsterNum3;
		this._refreshPosition3 = target._refreshPosition3;
		this._monsterIntervalMin3 = target._monsterIntervalMin3;
		this._monsterIntervalMax3 = target._monsterIntervalMax3;
		this._coinModel3 = target._coinModel3;
		this._replace3 = target._replace3;
		this._waveReplaceTime3 = target._waveReplaceTime3;
		// Waves 4 and 5 are copied field by field exactly like the earlier slots, with no use of
		// WaveNum.
		this._waveInterval4 = target._waveInterval4;
		this._monsterId4 = target._monsterId4;
		this._monsterNum4 = target._monsterNum4;
		this._refreshPosition4 = target._refreshPosition4;
		this._monsterIntervalMin4 = target._monsterIntervalMin4;
		this._monsterIntervalMax4 = target._monsterIntervalMax4;
		this._coinModel4 = target._coinModel4;
		this._replace4 = target._replace4;
		this._waveReplaceTime4 = target._waveReplaceTime4;
		this._waveInterval5 = target._waveInterval5;
		this._monsterId5 = target._monsterId5;
		this._monsterNum5 = target._monsterNum5;
		this._refreshPosition5 = target._refreshPosition5;
		this._monsterIntervalMin5 = target._monsterIntervalMin5;
		this._monsterIntervalMax5 = target._monsterIntervalMax5;
		this._coinModel5 = target._coinModel5;
		this._replace5 = target._replace5;
		this._waveReplaceTime5 = target._waveReplaceTime5;
		this._waveInterval6 = target._waveInterval6;
		this._monsterId6 = target._monsterId6;
		this._monsterNum6 = target._monsterNum6;
		this._refreshPosition6 = target._refreshPosition6;
		this._monsterIntervalMin6 = target._monsterIntervalMin6;
		this._monsterIntervalMax6 = target._monsterIntervalMax6;
		this._coinModel6 = target._coinModel6;
		this._replace6 = target._replace6;
		// This is the last field assignment, so the OnCloneFinish call that follows sees the whole
		// row.
		this._waveReplaceTime6 = target._waveReplaceTime6;
		// Runs last, so the hook sees the fully copied row. Moving it earlier would expose a
		// half-copied row.
		this.OnCloneFinish();
	}
}
