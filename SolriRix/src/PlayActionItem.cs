using UnityEngine;

/// <summary>
/// Serialized so it can be set in the Unity inspector.
/// </summary>
[System.Serializable]
public class PlayActionItem
{
    /// <summary>
    /// 技能名
    /// </summary>
    public string skillName;
    /// <summary>
    /// 挂载点索引
    /// </summary>
    public int firePointIndex;
    /// <summary>
    /// 喊话其语音
    /// </summary>
    public AudioClip clip;

    /// <summary>
    /// A string id, kept as it stands.
    /// </summary>
    public string effectId;

    public bool isLoop;

    public GameObject effectMaterial;
}
