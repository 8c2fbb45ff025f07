/// <summary>
/// Supported locales: zh_CN is 0 and en_US is 1.
/// </summary>
public enum eLanguage
{
    zh_CN = 0,
    en_US = 1,
}
