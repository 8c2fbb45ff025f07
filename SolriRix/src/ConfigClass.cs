using System.IO;
using System.Xml;
using UnityEngine;

/// <summary>
/// 配置文件 config.xml（PathManager.ConfigPath，相对于工程目录，即 Application.dataPath 的上一级）。
/// The file is read once, on first use.
/// </summary>
public class ConfigClass
{
    private static string m_NetPath;

    /// <summary>
    /// 登录服务器地址：config.xml 中 &lt;config&gt;&lt;NetPath&gt; 的文字。
    /// A missing file or element is logged and gives an empty string.
    /// </summary>
    public static string s_NetPath
    {
        get
        {
            if (m_NetPath == null)
            {
                m_NetPath = ReadValue("NetPath");
            }
            return m_NetPath;
        }
    }

    private static string ConfigFullPath
    {
        get
        {
            string projectPath = Path.GetDirectoryName(Application.dataPath.TrimEnd('/', '\\'));
            return Path.Combine(projectPath, PathManager.ConfigPath);
        }
    }

    private static string ReadValue(string key)
    {
        string path = ConfigFullPath;
        if (!File.Exists(path))
        {
            Debugger.LogError("config not found: " + path);
            return string.Empty;
        }
        XmlDocument doc = new XmlDocument();
        doc.Load(path);
        XmlNode node = doc.SelectSingleNode("/config/" + key);
        if (node == null)
        {
            Debugger.LogError("config has no " + key + ": " + path);
            return string.Empty;
        }
        return node.InnerText.Trim();
    }
}
