using UnityEngine;

/// <summary>
/// 文本类
/// </summary>
public static class GameString
{
    /// <summary>
    /// 文本颜色类型
    /// </summary>
    public enum eColor
    {
        /// <summary>
        /// 白色
        /// </summary>
        White = 0,
        /// <summary>
        /// 黑色
        /// </summary>
        Black,
        /// <summary>
        /// 红色
        /// </summary>
        Red,
        /// <summary>
        /// 橙色
        /// </summary>
        Orange,
        /// <summary>
        /// 黄色
        /// </summary>
        Yellow,
        /// <summary>
        /// 绿色
        /// </summary>
        Green,
        /// <summary>
        /// 青色
        /// </summary>
        Cyan,
        /// <summary>
        /// 蓝色
        /// </summary>
        Blue,
        /// <summary>
        /// 紫色
        /// </summary>
        Purple,

        AttrName,       //属性名
        AttrValue,      //属性值

        //装备
        Equip_White,     //未锻造及鉴定
        Equip_Green,     //一级
        Equip_Blue,      //二级
        Equip_Purple,    //三级
        Equip_Orange,    //四级

        //通用伤害
        HURT_Red,       //技能伤害
        HURT_Blue,      //魔法伤害
        HURT_Crit,      //暴击伤害
        HURT_Green,     //治疗伤害
        HURT_Absorb,    //吸收伤害

        //套装
        SUIT_Green,  //装备栏的绿色
        SUIT_Gray,  //装备栏的灰色

        /// <summary>
        /// 通用红色
        /// </summary>
        Common_Red,
        /// <summary>
        /// NGUI通用金色（接NGUI新的通用色，美术修改更新）
        /// </summary>
        Common_Golden,
        /// <summary>
        /// 通用灰色
        /// </summary>
        Common_Gray,
        /// <summary>
        /// 通用棕色
        /// </summary>
        Common_Sepia,
        /// <summary>
        /// 通用黄色
        /// </summary>
        Common_Yellow,

        /// <summary>
        /// Max is a count marker; it has no case in GetHexColor, so it falls through to white.
        /// </summary>
        Max,
    }

    /// <summary>
    /// 获取颜色对应的Hex数值
    /// </summary>
    /// <param name="color">颜色类型</param>
    /// <returns></returns>
    public static string GetHexColor(eColor color)
    {
        // Values without a case (HURT_Absorb, Max, casts out of range) return white through the
        // default branch.
        switch (color)
        {
            case eColor.White: return "FFFFFF";
            case eColor.Black: return "000000";
            case eColor.Red: return "FF0000";
            case eColor.Orange: return "FFA400";
            case eColor.Yellow: return "FFFF00";
            case eColor.Green: return "00E500";
            case eColor.Cyan: return "00E09E";
            case eColor.Blue: return "44CEF6";
            case eColor.Purple: return "8D4BBB";
            case eColor.AttrName: return "392109";
            case eColor.AttrValue: return "9A1504";
            case eColor.Equip_White: return "F1E7DE";
            case eColor.Equip_Green: return "73F400";
            case eColor.Equip_Blue: return "00C0FF";
            case eColor.Equip_Purple: return "F003FF";
            case eColor.Equip_Orange: return "FF8A00";

            case eColor.HURT_Red: return "FF1E00";
            case eColor.HURT_Blue: return "3CCFFF";
            case eColor.HURT_Crit: return "FFE21C";
            case eColor.HURT_Green: return "26FC17";

            case eColor.SUIT_Green: return "079701";
            case eColor.SUIT_Gray: return "747474";

            case eColor.Common_Red: return "E12424";
            case eColor.Common_Golden: return "FFC94B";
            case eColor.Common_Gray: return "ADADAD";
            case eColor.Common_Sepia: return "260000";
            case eColor.Common_Yellow: return "FFE569";

            default: return "FFFFFF";
        }
    }

    /// <summary>
    /// 设置文本颜色
    /// </summary>
    /// <param name="str">文本</param>
    /// <param name="color">颜色</param>
    /// <returns></returns>
    public static string SetStringColor(this string str, eColor color)
    {
        return SetStringColor(str, GetHexColor(color));
    }

    /// <summary>
    /// Qualities without a mapping keep the initial eColor.White, which is plain white rather than
    /// Equip_White.
    /// </summary>
    public static string SetQualityColor(this string str, eItemQuality quality)
    {
        eColor color = eColor.White;
        switch (quality)
        {
            case eItemQuality.White: color = eColor.Equip_White; break;
            case eItemQuality.Green: color = eColor.Equip_Green; break;
            case eItemQuality.Blue: color = eColor.Equip_Blue; break;
            case eItemQuality.Purple: color = eColor.Equip_Purple; break;
            case eItemQuality.Orange: color = eColor.Equip_Orange; break;
        }

        return SetStringColor(str, GetHexColor(color));
    }

    /// <summary>
    /// 设置文本颜色
    /// </summary>
    /// <param name="str">文本</param>
    /// <param name="hexColor">Hex</param>
    /// <returns></returns>
    public static string SetStringColor(this string str, string hexColor)
    {
        // Wraps text in an NGUI colour tag, e.g. "Hit" with FF0000 gives "[FF0000]Hit[-]"; the hex
        // string is not checked.
        return string.Format("[{0}]{1}[-]", hexColor, str);
    }
}
