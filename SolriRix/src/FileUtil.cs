using System.Collections.Generic;
using System.IO;

/// <summary>
/// 文件工具
/// </summary>
public class FileUtil
{
    /// <summary>
    /// 目录下（不含子目录）匹配 pattern 的所有文件的完整路径，按名字排序；目录不存在时为空列表。
    /// </summary>
    public static List<string> GetAllFileName(string directory, string pattern)
    {
        List<string> list = new List<string>();
        if (!Directory.Exists(directory))
        {
            return list;
        }
        list.AddRange(Directory.GetFiles(directory, pattern));
        // Ordinal sorting gives the same order under every culture, and uppercase sorts first,
        // e.g. "B.txt" before "a.txt".
        list.Sort(System.StringComparer.Ordinal);
        return list;
    }
}
