/// <summary>
/// Extends a Stage table row with parsed values. The comma-separated Conditions string gives three
/// star thresholds, and Rounds gives arr_RoundID. The five restore-ball values are copied into
/// private backing fields, and then a MapDescModel snapshot is built from the result. The
/// properties return those fields unchanged, and only their setters scale by 0.0001, turning a
/// ten-thousandths value into a fraction.
/// </summary>
public class MapDesc : StageTD {

	public float StarOneCondition;
	public float StarTwoCondition;
	public float StarThreeCondition;

	/// <summary>地图内 关卡数据Id</summary>
	public int[] arr_RoundID;
    private float f_dropRestoreBallRate;
    private float f_HPBallRate;
    private float f_MPBallRate;
    private float f_HPBallPercent;
    private float f_MPBallPercent;


    public MapDescModel Model;
	public MapDesc(StageTD td)
	{
		CloneTD (td);


		// Conditions needs at least three comma-separated parts: fewer parts throw
		// IndexOutOfRangeException, and any parts past the third are ignored.
		string[] pick = Conditions.Split (new char[1]{ ',' });
		StarOneCondition = float.Parse(MethodTools.ParseReadEmpty(pick[0]));
		StarTwoCondition = float.Parse(MethodTools.ParseReadEmpty(pick[1]));
		StarThreeCondition = float.Parse(MethodTools.ParseReadEmpty(pick[2]));

		string[] pickRounds = Rounds.Split (new char[1] {','});
		arr_RoundID = new int[pickRounds.Length];
		for(int i=0; i<arr_RoundID.Length; i++)
		{
			arr_RoundID [i] = int.Parse(MethodTools.ParseReadEmpty(pickRounds[i]));
		}
        // These values go straight into the backing fields and skip the setters, so the table
        // values keep their raw scale.
        f_dropRestoreBallRate = F_dropRestoreBallRate;
        f_HPBallRate = F_HPBallRate;
        f_MPBallRate = F_MPBallRate;
        f_HPBallPercent = F_HPBallPercent;
        f_MPBallPercent = F_MPBallPercent;

        // The model is built last so that it reads the parsed stars, rounds and ball values.
        this.Model = new MapDescModel(this);
	}
    /// <summary>
    /// 血池球掉落万分比
    /// </summary>
    public float DropRestoreBallRate
    {
        get
        {
            return f_dropRestoreBallRate;
        }
        set
        {
            // Setting 2500, for example, stores 0.25.
            f_dropRestoreBallRate = value * 0.0001f;
        }
    }

    /// <summary> 血球回复，HP = 角色原HP * 数值 </summary>
    public float HPBallRate
    {
        get
        {
            return f_HPBallRate;
        }

        set
        {
            f_HPBallRate = value * 0.0001f;
        }
    }
    /// <summary> 蓝球回复，MP = 角色原MP * 数值 </summary>
    public float MPBallRate
    {
        get
        {
            return f_MPBallRate;
        }

        set
        {
            f_MPBallRate = value * 0.0001f;
        }
    }
    /// <summary> 血球回复，HP = 角色总HP * 数值 </summary>
    public float HPBallPercent
    {
        get
        {
            return f_HPBallPercent;
        }

        set
        {
            f_HPBallPercent = value * 0.0001f;
        }
    }
    /// <summary> 蓝球回复，MP = 角色总MP * 数值 </summary>
    public float MPBallPercent
    {
        get
        {
            return f_MPBallPercent;
        }

        set
        {
            f_MPBallPercent = value * 0.0001f;
        }
    }
}
