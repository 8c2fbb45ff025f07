/// <summary>
/// 属性数据 from AttributeIDTableTD
/// </summary>
public class AttributeData
{
    public readonly int id;      //唯一ID

    public readonly string name;     //名称

    public readonly bool isPercent; //是否百分比
    /// <summary>
    /// 属性数据信息
    /// </summary>
    /// <param name="td"></param>
    public AttributeData(AttributeIDTableTD td)
    {
        id = td.ID;
        name = td.Name;
        // Attribute type 2 marks a percentage value; every other type is a flat value.
        if (td.Type == 2)
            isPercent = true;
        else
            isPercent = false;
    }
}
