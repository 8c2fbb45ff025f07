using UnityEngine;

/// <summary>
/// 通用方法工具：表格读取、时间显示、资源名解析、特效时长、物体距离。
/// </summary>
public static class MethodTools
{
    /// <summary>
    /// 表格空单元格按0读取。
    /// A null, empty or blank cell becomes "0"; any other text is returned as it is, so int.Parse or
    /// float.Parse still throws on text that is not a number.
    /// </summary>
    public static string ParseReadEmpty(string cell)
    {
        if (string.IsNullOrEmpty(cell) || cell.Trim().Length == 0)
        {
            return "0";
        }
        return cell;
    }

    /// <summary>
    /// 秒数转为 时:分:秒，每段至少两位，小时不按天折算。
    /// For example 3725 gives "01:02:05" and 90000 gives "25:00:00". Negative values show as zero.
    /// </summary>
    public static string TransTime(int seconds)
    {
        if (seconds < 0)
        {
            seconds = 0;
        }
        int hour = seconds / 3600;
        int minute = seconds % 3600 / 60;
        int second = seconds % 60;
        return string.Format("{0:D2}:{1:D2}:{2:D2}", hour, minute, second);
    }

    /// <summary>
    /// 由资源路径解析资源名。
    /// "Mesh/Player/PlayerMesh_1" gives "PlayerMesh_1". removeExtension drops a file extension,
    /// removeDirectory drops the folders before the last '/'.
    /// </summary>
    public static string ParseResNameFromPath(string path, bool removeExtension = true, bool removeDirectory = true)
    {
        if (string.IsNullOrEmpty(path))
        {
            return string.Empty;
        }
        string name = path.Replace('\\', '/');
        if (removeDirectory)
        {
            name = name.Substring(name.LastIndexOf('/') + 1);
        }
        if (removeExtension)
        {
            int dot = name.LastIndexOf('.');
            if (dot > 0 && dot > name.LastIndexOf('/'))
            {
                name = name.Substring(0, dot);
            }
        }
        return name;
    }

    /// <summary>
    /// 特效播放时长：物体及子物体上所有粒子系统中最长的持续时间(duration)。
    /// Used as the delay for Destroy, so an object without particle systems gives 0.
    /// </summary>
    public static float ParticleSystemLength(GameObject go)
    {
        float maxLength = 0f;
        if (go == null)
        {
            return maxLength;
        }
        ParticleSystem[] systems = go.GetComponentsInChildren<ParticleSystem>(true);
        for (int i = 0; i < systems.Length; i++)
        {
            if (systems[i].duration > maxLength)
            {
                maxLength = systems[i].duration;
            }
        }
        return maxLength;
    }

    /// <summary>
    /// 两个物体世界坐标之间的距离
    /// </summary>
    public static float GameobjectsDistance(GameObject a, GameObject b)
    {
        return Vector3.Distance(a.transform.position, b.transform.position);
    }
}
