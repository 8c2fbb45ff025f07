/*
 * Turns every UISprite under this object gray while the component is enabled and restores the
 * sprites when it is disabled. It does this by swapping each sprite to a cloned atlas drawn with a
 * gray shader. A static cache keyed by atlas name shares the clones and counts references, so all
 * sprites on one atlas use a single clone, which is destroyed once the last of them is restored.
 * Awake collects the sprites before OnEnable runs, which Unity's call order guarantees.
 */
using UnityEngine;
using System.Collections.Generic;

public class UISpriteGray : MonoBehaviour {
    /// <summary>
    /// Shared by all instances and keyed by atlas name, which also matches the clone because
    /// CloneGrayAtlas copies the name.
    /// </summary>
    static private Dictionary<string, GrayAtlasInfo> atlasCache;
    private UISprite[] m_sprites;

    private class GrayAtlasInfo
    {
        /// <summary>
        /// Counts SetGray calls not yet matched by SetNormal; it starts at 0 and rises with each
        /// SetGray.
        /// </summary>
        public int refCount;
        public UIAtlas normalAtlas;
        public UIAtlas grayAtlas;

        public GrayAtlasInfo(UIAtlas normal, UIAtlas gray)
        {
            refCount = 0;
            normalAtlas = normal;
            grayAtlas = gray;
        }
    }

    static private Dictionary<string, GrayAtlasInfo> AtlasCache
    {
        get
        {
            if (null == atlasCache)
            {
                atlasCache = new Dictionary<string, GrayAtlasInfo>();
            }
            return atlasCache;
        }
    }

    static private void SetGray(UISprite sp)
    {
        UIAtlas atlas = sp.atlas;
        if (atlas != null)
        {
            if (!AtlasCache.ContainsKey(atlas.name))
            {
                UIAtlas grayAtlas = CloneGrayAtlas(atlas);
                atlasCache.Add(atlas.name, new GrayAtlasInfo(atlas, grayAtlas));
            }
            // An entry can exist without a clone, so one is built here before use.
            if (null == atlasCache[atlas.name].grayAtlas)
            {
                atlasCache[atlas.name].grayAtlas = CloneGrayAtlas(atlas);
            }
            sp.atlas = atlasCache[atlas.name].grayAtlas;
			// For example, two sprites on one atlas raise the count to 2; SetNormal on each brings
			// it to 1, then 0, and at 0 the entry is removed and the clone destroyed.
			atlasCache[atlas.name].refCount++;
        }
	}

    static private UIAtlas CloneGrayAtlas(UIAtlas atlas)
    {
        UIAtlas grayAtlas = (UIAtlas)Instantiate(atlas);
        // Instantiate names the copy with a (Clone) suffix; restoring the name lets SetNormal find
        // the entry from the sprite's current atlas.
        grayAtlas.name = atlas.name;
        grayAtlas.spriteMaterial = new Material(Shader.Find("Unlit/Transparent Colored Gray"));
        // The gray material shares the source texture, so only the shader differs.
        grayAtlas.spriteMaterial.mainTexture = atlas.spriteMaterial.mainTexture;
        // Keeps the clone alive across scene loads, matching the static cache that outlives
        // scenes.
        DontDestroyOnLoad(grayAtlas);
        return grayAtlas;
    }

	static private void SetNormal(UISprite sp)
	{
        UIAtlas atlas = sp.atlas;
        // While gray, sp.atlas is the clone, found here under the original atlas name.
        if (atlas != null && AtlasCache.ContainsKey(atlas.name))
        {
            sp.atlas = atlasCache[atlas.name].normalAtlas;
            atlasCache[atlas.name].refCount--;
            if (atlasCache[atlas.name].refCount <= 0)
            {
                GrayAtlasInfo info = atlasCache[atlas.name];
                atlasCache.Remove(atlas.name);
                GameObject.Destroy(info.grayAtlas.gameObject);
            }
        }
    }

    static private void ClearAtlas()
    {
        foreach (var atlas in atlasCache)
        {
            atlas.Value.normalAtlas = null;
            UIAtlas gray = atlas.Value.grayAtlas;
            atlas.Value.grayAtlas = null;
            GameObject.Destroy(gray.gameObject);
        }
        atlasCache.Clear();
    }

    void Awake()
    {
        // true includes inactive children; sprites added after Awake are never grayed.
        m_sprites = GetComponentsInChildren<UISprite>(true);
    }

    void OnEnable()
    {
        for (int i = 0; i < m_sprites.Length; i++)
        {
            SetGray(m_sprites[i]);
        }
    }

    void OnDisable()
    {
        for (int i = 0; i < m_sprites.Length; i++)
        {
            SetNormal(m_sprites[i]);
        }
    }
}
