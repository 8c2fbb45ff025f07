/// <summary>
/// 图集管理
/// </summary>
public class AtlasManager : ManagerBase<eAtlas, UIAtlas>
{
    /// <summary>
    /// Does nothing when the sprite is null or the atlas key is not registered; otherwise the atlas
    /// is assigned before the sprite name.
    /// </summary>
    public void SetSprite(UISprite sp, eAtlas atlas, string spriteName)
    {
        if (sp != null && ContainsKey(atlas))
        {
            sp.atlas = this[atlas];
            sp.spriteName = spriteName;
        }
    }

    public void SetSprite(UISprite sp, eAtlas atlas, string spriteName, string backupName)
    {
        if (sp != null && ContainsKey(atlas))
        {
            sp.atlas = this[atlas];
            // A null from GetSprite means the name is absent from this atlas, so backupName is
            // used instead; backupName itself is not checked.
            if (sp.atlas.GetSprite(spriteName) != null) sp.spriteName = spriteName; else sp.spriteName = backupName;
        }
    }
}
