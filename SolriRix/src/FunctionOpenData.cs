/// <summary>
/// 功能开启数据
/// </summary>
public class FunctionOpenData
{
    public readonly int id;      //功能窗口唯一的标识Key

    public readonly int level;  //限制等级

    public readonly int passStage;  //限制通关关卡

    /// <summary>
    /// Reads id from the first cell, skips the second and takes level from the third. On this path
    /// passStage stays 0, whereas the FunctionOpeningTD constructor fills it from StageId.
    /// </summary>
    public FunctionOpenData(string[] cell)
    {
        int index = 0;
        id = int.Parse(MethodTools.ParseReadEmpty(cell[index++]));
        index++;
        level = int.Parse(MethodTools.ParseReadEmpty(cell[index++]));
    }

    public FunctionOpenData(FunctionOpeningTD td)
    {
        id = td.Id;
        level = td.Level;
        passStage = td.StageId;
    }
}
