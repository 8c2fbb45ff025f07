/*
 * Builds Resources-relative asset paths by joining a fixed folder name and an asset name with a
 * slash; for example GetWindowPath("UIPopup") gives "Windows/UIPopup".
 */
using UnityEngine;

public class PathManager
{
    /// <summary>
    /// The project-relative constants are not used by the path builders below, which give paths
    /// relative to the Resources folder.
    /// </summary>
    public const string GameAssetsDirectory = "Assets/Resources";
    public const string WindowAssetsPath = "Windows";
    public const string ComponentAssetsPath = "UIComponents";
    public const string AudioAssetsPath = "Audios";
    public const string ConfigPath = "Assets/StreamingAssets/config.xml";
    public const string LocalizeFileDirectory = "Languages";
    public static string GetWindowPath(string name)
    {
        return string.Format("{0}/{1}", WindowAssetsPath, name);
    }

    public static string GetComponentPath(string name)
    {
        return string.Format("{0}/{1}", ComponentAssetsPath, name);
    }

    public static string GetLocalizeFilePath(string fileName)
    {
        return string.Format("{0}/{1}", LocalizeFileDirectory, fileName);
    }
}
