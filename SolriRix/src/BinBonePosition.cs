using UnityEngine;

/// <summary>
/// Maps a named attach point to its object, set in the inspector.
/// </summary>
[System.Serializable]
public class BinBonePosition
{
    /// <summary>
    /// 挂点名字 
    /// </summary>
    public string posName;
    /// <summary>
    /// 挂点的GameObject
    /// </summary>
    public GameObject pos_GameObject;
}
