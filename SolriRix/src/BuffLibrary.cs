public static class BuffLibrary
{
    /// <summary>
    /// The target states listed in EffectCheckStateAddState's Param0.
    /// </summary>
    public enum BuffBaseType
    {
        ENEMY_ATK = 1,
        ENEMY_DEF,
        ENEMY_FIRE_DAMAGE,
    }
}
