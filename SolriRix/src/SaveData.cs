using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Stores lists in PlayerPrefs as a single string, with every element followed by the separator
/// "%_,_%CutFlag".
/// </summary>
public class SaveData : MonoBehaviour
{



    #region 字符串数组
    /// <summary>
    /// 把List数组变成string类型并用%_,_%CutFlag来分割如[sis%_,_%CutFlagsdds%_,_%CutFlagaaaa%_,_%CutFlag]保存
    /// </summary>
    /// <param name="s_Index">保存变量名</param>
    /// <param name="l_Save">要保存的数据[数组]</param>
    public static void SaveStringArray(string s_Index, List<string> l_Save)
    {
        // An empty list is saved as an empty string, replacing any earlier saved value under the
        // same key.
        if (l_Save.Count != 0)
        {
            string s_SaveValue = string.Empty;
            for (int i = 0; i < l_Save.Count; i++)
            {
                // Each element gets a trailing separator, so ["a","b"] is saved as
                // "a%_,_%CutFlagb%_,_%CutFlag".
                s_SaveValue += l_Save[i] + "%_,_%CutFlag";
            }
            PlayerPrefs.SetString(s_Index, s_SaveValue);
        }
        else
        {
            PlayerPrefs.SetString(s_Index, string.Empty);
        }
    }
    /// <summary>
    /// 把List数组变成string类型并用%_,_%CutFlag来分割如[sis%_,_%CutFlagsdds%_,_%CutFlagaaaa%_,_%CutFlag]读取
    /// </summary>
    /// <param name="s_Index">保存变量名</param>
    /// <returns>返回数据[数组]</returns>
    public static List<string> SaveStringArray(string s_Index)
    {
        if (PlayerPrefs.HasKey(s_Index))
        {
            List<string> l_List = new List<string>();
            l_List.Clear();
            string s_SaveValue = string.Empty;
            s_SaveValue = PlayerPrefs.GetString(s_Index);
            // With StringSplitOptions.None, the trailing separator produces a final empty entry,
            // which is skipped, so saved ["a","b"] comes back as ["a","b"]. Empty elements are kept too.
            string[] s_Value = s_SaveValue.Split(new string[] { "%_,_%CutFlag" }, System.StringSplitOptions.None);
            for (int i = 0; i < s_Value.Length - 1; i++)
            {
                l_List.Add(s_Value[i]);
            }
            return l_List;
        }
        // Returns null when the key was never saved, so callers must handle null separately from
        // an empty list.
        return null;
    }

    #endregion

    #region int数组
    /// <summary>
    /// 把List数组变成int类型并用%_,_%CutFlag来分割如[1%_,_%CutFlag2%_,_%CutFlag3%_,_%CutFlag]保存
    /// </summary>
    /// <param name="s_Index">保存变量名</param>
    /// <param name="l_Save">要保存的数据[数组]</param>
    public static void SaveIntArray(string s_Index, List<int> l_Save)
    {
        if (l_Save.Count != 0)
        {
            string s_SaveValue = string.Empty;
            for (int i = 0; i < l_Save.Count; i++)
            {
                s_SaveValue += l_Save[i] + "%_,_%CutFlag";
            }
            PlayerPrefs.SetString(s_Index, s_SaveValue);
        }
        else
        {
            PlayerPrefs.SetString(s_Index, string.Empty);
        }
    }
    /// <summary>
    /// 把List数组变成int类型并用%_,_%CutFlag来分割如[1%_,_%CutFlag2%_,_%CutFlag3%_,_%CutFlag]读取
    /// </summary>
    /// <param name="s_Index">保存变量名</param>
    /// <returns>返回数据[数组]</returns>
    public static List<int> SaveIntArray(string s_Index)
    {
        if (PlayerPrefs.HasKey(s_Index))
        {
            List<int> l_List = new List<int>();
            l_List.Clear();
            string s_SaveValue = string.Empty;
            s_SaveValue = PlayerPrefs.GetString(s_Index);
            // Unlike the string version, empty entries are removed here, so the trailing separator
            // does not add an extra element.
            string[] s_Value = s_SaveValue.Split(new string[] { "%_,_%CutFlag" }, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < s_Value.Length; i++)
            {
                // int.Parse throws if a stored entry is not an integer.
                l_List.Add(int.Parse(s_Value[i]));
            }
            return l_List;
        }
        // Returns null when the key does not exist.
        return null;
    }

    #endregion
}
