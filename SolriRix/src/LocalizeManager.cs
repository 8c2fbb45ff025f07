/*
 * Loads a language's key=value text file from Resources into the inherited string dictionary and
 * returns formatted entries by key. Load clears the old entries first, so switching language
 * replaces everything, and if the asset is missing the table stays empty. Before the text is
 * split, ReplaceLocalizeCode strips block comments and turns colour markup into NGUI colour tags.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class LocalizeManager : ManagerBase<string, string>
{
    /// <summary>
    /// 加载本地化文本
    /// </summary>
    /// <param name="language"></param>
    public void Load(eLanguage language)
    {
        ClearManager();
        string path = PathManager.GetLocalizeFilePath(language.ToString());
        Object obj = GameCenter.Resources.Load(path);
        if (obj != null)
        {
            ParseLocalizeFile(obj.ToString());
        }
    }

    const char localize_delimiter = '=';
    const string removLine = "//";

    /// <summary>
    /// 本地化文本文件解析
    /// </summary>
    void ParseLocalizeFile(string content)
    {
        content = ReplaceLocalizeCode(content);
        // Lines must end in \r\n; empty lines are dropped before the loop.
        string[] contentArray = content.Split(new string[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0, imax = contentArray.Length; i < imax; ++i)
        {
            if (contentArray[i].StartsWith(removLine))
            {
                continue;
            }

            // Empty pieces are dropped, so a value containing '=' keeps only the text up to its
            // next '='; for example "a=b=c" stores "b" under "a".
            string[] info = contentArray[i].Split(new char[] { localize_delimiter }, System.StringSplitOptions.RemoveEmptyEntries);
            if (info.Length < 2)
            {
                Debugger.LogError(string.Format("解析本地化文件时出现了不正常的文本格式：\"{0}\".", contentArray[i]));
                continue;
            }
            info[1] = info[1].Trim();
            // A literal \r\ sequence in the value becomes a line break, and the first occurrence
            // of a key wins. The number logged for a duplicate is its index among non-empty lines,
            // counted from 0.
            if (!AddToManager(info[0].Trim(), info[1].Replace("\\r\\", "\r\n")))
            {
                Debugger.LogError(string.Format("解析本地化文件时出现了重复的key：\"{0}\" 第{1}行.", info[0], i));
            }
        }
    }

    public static string ReplaceLocalizeCode(string content)
    {
        // Non-greedy match, so two block comments do not swallow the text between them.
        content = Regex.Replace(content, @"/\*[\s\S]*?\*/", string.Empty);
        // Colour markup has the form (#N,text#): for example "(#2,Hi#)" becomes "[hex]Hi[-]",
        // where hex is GameString's colour for index 2.
        MatchCollection colums = Regex.Matches(content, @"\(#([0-9]+),");
        if (colums.Count <= 0)
            return content;

        // The dictionary keeps each distinct opener once, so each is replaced in a single pass.
        Dictionary<string, string> replaceDict = new Dictionary<string, string>();
        for (int i = 0; i < colums.Count; ++i)
        {
            if (colums[i].Success && !replaceDict.ContainsKey(colums[i].Value))
            {
                int colorIndex = int.Parse(colums[i].Groups[1].Value);
                replaceDict.Add(colums[i].Value, string.Format("[{0}]", GameString.GetHexColor((GameString.eColor)colorIndex)));
            }
        }
        foreach (var kvp in replaceDict)
        {
            content = content.Replace(kvp.Key, kvp.Value);
        }
        // Every closing "#)" becomes NGUI's "[-]" colour end.
        return content.Replace("#)", "[-]");
    }

    /// <summary>
    /// 获取带有参数的多返回的本地化文本
    /// </summary>
    /// <param name="key"></param>   
    /// <returns></returns>
    public string GetFormat(string key, params object[] arg)
    {
        // A missing key gives an empty string instead of an exception.
        if (ContainsKey(key))
        {
            return string.Format(this[key], arg);
        }
        else
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// 获取带有参数的本地化文本
    /// </summary>
    /// <param name="key"></param>   
    /// <returns></returns>
    public string GetFormat(string key, object arg)
    {
        if (ContainsKey(key))
        {
            return string.Format(this[key], arg);
        }
        else
        {
            return string.Empty;
        }
    }
}
