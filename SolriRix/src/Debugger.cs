using UnityEngine;

/// <summary>
/// 日志输出，所有日志经由UnityEngine.Debug打印。
/// Disabled is set from GameLauncher's inspector flag; while it is true nothing is printed.
/// </summary>
public static class Debugger
{
    /// <summary>
    /// 是否关闭日志
    /// </summary>
    public static bool Disabled = false;

    public static void Log(object message)
    {
        if (Disabled) return;
        Debug.Log(message);
    }

    /// <summary>
    /// The text is formatted only when arguments are given, so a plain message may contain braces.
    /// </summary>
    public static void Log(string format, params object[] args)
    {
        if (Disabled) return;
        Debug.Log(Format(format, args));
    }

    public static void LogWarning(object message)
    {
        if (Disabled) return;
        Debug.LogWarning(message);
    }

    public static void LogWarning(string format, params object[] args)
    {
        if (Disabled) return;
        Debug.LogWarning(Format(format, args));
    }

    public static void LogError(object message)
    {
        if (Disabled) return;
        Debug.LogError(message);
    }

    /// <summary>
    /// A context object passed as the only argument (RadioButton passes itself) is not in the text
    /// unless the text has a {0} for it.
    /// </summary>
    public static void LogError(string format, params object[] args)
    {
        if (Disabled) return;
        Debug.LogError(Format(format, args));
    }

    private static string Format(string format, object[] args)
    {
        if (format == null || args == null || args.Length == 0)
        {
            return format;
        }
        return string.Format(format, args);
    }
}
