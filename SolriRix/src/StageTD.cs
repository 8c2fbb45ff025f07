/*
 * Holds one row of a stage table. ParseRead fills all twenty-one fields by fixed position from
 * cells 0 to 20, and the getters expose them read-only. Name and Explain are the only getters that
 * do not return their stored field as-is: they pass it to the TableTranslatorMgr singleton's
 * indexer instead. Integer and float columns go through MethodTools.ParseReadEmpty before parsing,
 * while the six text columns keep the raw cell text. CloneTD copies every field from another row
 * and then calls OnCloneFinish.
 */
using System.Globalization;

public class StageTD : TabledataRow
{
	private int _iD;
	private string _name;
	private int _levelMin;
	private int _levelMax;
	private string _meshName;
	private string _explain;
	private string _conditions;
	private int _starThreeAwardType;
	private int _starThreeAwardCount;
	private int _preLevelID;
	private int _roundNum;
	private string _rounds;
	private int _dropExp;
	private int _dropNormalMoney;
	private int _f_dropRestoreBallRate;
	private int _f_HPBallRate;
	private int _f_MPBallRate;
	private float _f_HPBallPercent;
	private float _f_MPBallPercent;
	private string _qualityProb;
	private float _gemProb;

	public StageTD()
	{
	}

	public int ID
	{
		get
		{
			return this._iD;
		}
	}

	public string Name
	{
		get
		{
			// The stored cell is a lookup key, and the lookup runs on every read. A caller
			// therefore never sees the raw cell through this property, and the result follows
			// whatever the translator holds at the time of the call.
			return Singleton<TableTranslatorMgr>.Instance[this._name];
		}
	}

	public int LevelMin
	{
		get
		{
			return this._levelMin;
		}
	}

	public int LevelMax
	{
		get
		{
			return this._levelMax;
		}
	}

	public string MeshName
	{
		get
		{
			return this._meshName;
		}
	}

	public string Explain
	{
		get
		{
			return Singleton<TableTranslatorMgr>.Instance[this._explain];
		}
	}

	public string Conditions
	{
		get
		{
			return this._conditions;
		}
	}

	public int StarThreeAwardType
	{
		get
		{
			return this._starThreeAwardType;
		}
	}

	public int StarThreeAwardCount
	{
		get
		{
			return this._starThreeAwardCount;
		}
	}

	public int PreLevelID
	{
		get
		{
			return this._preLevelID;
		}
	}

	public int RoundNum
	{
		get
		{
			return this._roundNum;
		}
	}

	public string Rounds
	{
		get
		{
			return this._rounds;
		}
	}

	public int DropExp
	{
		get
		{
			return this._dropExp;
		}
	}

	public int DropNormalMoney
	{
		get
		{
			return this._dropNormalMoney;
		}
	}

	public int F_dropRestoreBallRate
	{
		get
		{
			return this._f_dropRestoreBallRate;
		}
	}

	public int F_HPBallRate
	{
		get
		{
			return this._f_HPBallRate;
		}
	}

	public int F_MPBallRate
	{
		get
		{
			return this._f_MPBallRate;
		}
	}

	public float F_HPBallPercent
	{
		get
		{
			return this._f_HPBallPercent;
		}
	}

	public float F_MPBallPercent
	{
		get
		{
			return this._f_MPBallPercent;
		}
	}

	public string QualityProb
	{
		get
		{
			return this._qualityProb;
		}
	}

	public float GemProb
	{
		get
		{
			return this._gemProb;
		}
	}

	/// <summary>
	/// The row must have at least 21 cells, or indexing throws IndexOutOfRangeException. Each
	/// column's position is hard-coded, so reordering the source table means changing these
	/// indexes. If int.Parse or float.Parse rejects a cell, the exception leaves the fields before
	/// it already assigned and the rest unchanged.
	/// </summary>
	public override void ParseRead(string[] cells)
	{
		this._iD = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		this._name = cells[1];
		this._levelMin = int.Parse(MethodTools.ParseReadEmpty(cells[2]));
		this._levelMax = int.Parse(MethodTools.ParseReadEmpty(cells[3]));
		this._meshName = cells[4];
		this._explain = cells[5];
		this._conditions = cells[6];
		this._starThreeAwardType = int.Parse(MethodTools.ParseReadEmpty(cells[7]));
		this._starThreeAwardCount = int.Parse(MethodTools.ParseReadEmpty(cells[8]));
		this._preLevelID = int.Parse(MethodTools.ParseReadEmpty(cells[9]));
		this._roundNum = int.Parse(MethodTools.ParseReadEmpty(cells[10]));
		this._rounds = cells[11];
		this._dropExp = int.Parse(MethodTools.ParseReadEmpty(cells[12]));
		this._dropNormalMoney = int.Parse(MethodTools.ParseReadEmpty(cells[13]));
		this._f_dropRestoreBallRate = int.Parse(MethodTools.ParseReadEmpty(cells[14]));
		this._f_HPBallRate = int.Parse(MethodTools.ParseReadEmpty(cells[15]));
		this._f_MPBallRate = int.Parse(MethodTools.ParseReadEmpty(cells[16]));
		// InvariantCulture makes "0.25" parse as 0.25 whatever the machine's locale. The int.Parse
		// calls above use the current culture instead.
		this._f_HPBallPercent = float.Parse(MethodTools.ParseReadEmpty(cells[17]), CultureInfo.InvariantCulture);
		this._f_MPBallPercent = float.Parse(MethodTools.ParseReadEmpty(cells[18]), CultureInfo.InvariantCulture);
		this._qualityProb = cells[19];
		this._gemProb = float.Parse(MethodTools.ParseReadEmpty(cells[20]), CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Copies the untranslated keys, not the translated text, so the copy's Name and Explain are
	/// looked up again when read. OnCloneFinish runs only after all twenty-one fields are assigned,
	/// so it sees the finished copy.
	/// </summary>
	public virtual void CloneTD(StageTD target)
	{
		this._iD = target._iD;
		this._name = target._name;
		this._levelMin = target._levelMin;
		this._levelMax = target._levelMax;
		this._meshName = target._meshName;
		this._explain = target._explain;
		this._conditions = target._conditions;
		this._starThreeAwardType = target._starThreeAwardType;
		this._starThreeAwardCount = target._starThreeAwardCount;
		this._preLevelID = target._preLevelID;
		this._roundNum = target._roundNum;
		this._rounds = target._rounds;
		this._dropExp = target._dropExp;
		this._dropNormalMoney = target._dropNormalMoney;
		this._f_dropRestoreBallRate = target._f_dropRestoreBallRate;
		this._f_HPBallRate = target._f_HPBallRate;
		this._f_MPBallRate = target._f_MPBallRate;
		this._f_HPBallPercent = target._f_HPBallPercent;
		this._f_MPBallPercent = target._f_MPBallPercent;
		this._qualityProb = target._qualityProb;
		this._gemProb = target._gemProb;
		this.OnCloneFinish();
	}
}
