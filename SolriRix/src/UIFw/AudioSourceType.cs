namespace UIFw
{
    /// <summary>
    /// 音量设置的声音类别：BGS 背景音乐，SFX 音效
    /// </summary>
    public enum AudioSourceType
    {
        BGS = 0,
        SFX = 1,
    }
}
