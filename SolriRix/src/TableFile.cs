/*
 * Turns tab-separated table text into rows. Carriage returns are removed and the text is split on
 * newlines. Lines made only of spaces are skipped, and every other line is split on tabs and
 * appended.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 数据表单
/// </summary>
public class TableFile
{
    //名称
    private string s_Name;
    //使用List存储
    private List<string[]> list_Info;

    public TableFile(string name)
    {
        s_Name = name;
        list_Info = new List<string[]>();
    }
    /// <summary>
    /// 从字符串表单里解析出数据
    /// </summary>
    /// <param name="txt"></param>
    public List<string[]> AnalyzeString(string txt)
    {
        //换行
        string[] InfoArr = txt.Replace("\r", string.Empty).Split('\n');
        //解析数据
        foreach (string info in InfoArr)
        {
            // Only spaces count as blank, so a line of two tabs is kept as a row of three empty
            // cells.
            if (info.Trim(' ').Length <= 0)
                continue;

            string[] NewInfoArr = info.Split('\t');
            if (NewInfoArr == null || NewInfoArr.Length <= 0)
            {
                Debug.Log("加载" + s_Name + "表格错误");
            }
            else
                list_Info.Add(NewInfoArr);
        }
        // Rows build up across calls, so a second parse with the same instance returns both texts'
        // rows in one list.
        return list_Info;
    }
}
