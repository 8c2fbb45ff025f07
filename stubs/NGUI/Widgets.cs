// Stand-in for the NGUI widget library: the widgets (UIRect, UIWidget, UIBasicSprite, UISprite,
// UITexture, UILabel), UIPanel, UIRoot, UIAtlas and UIFont, with the members the game calls,
// written from its callers. Nothing is drawn: a widget keeps its values (text, sprite name,
// size, depth, colour and alpha) so that code and tests can read them back.
using UnityEngine;

/// <summary>Anything with an alpha that tweens can fade: widgets and panels.</summary>
public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected int mDepth;
    /// <summary>Where the widget's origin sits inside it, (0,0) bottom-left to (1,1) top-right.</summary>
    [SerializeField] protected Vector2 mPivotOffset = new Vector2(0.5f, 0.5f);

    public Color color { get { return mColor; } set { mColor = value; } }
    public override float alpha { get { return mColor.a; } set { mColor.a = value; } }
    public virtual int width { get { return mWidth; } set { mWidth = value < 2 ? 2 : value; } }
    public virtual int height { get { return mHeight; } set { mHeight = value < 2 ? 2 : value; } }
    public int depth { get { return mDepth; } set { mDepth = value; } }
    public Vector2 pivotOffset { get { return mPivotOffset; } set { mPivotOffset = value; } }

    /// <summary>Sizes the widget to its content; without art the size stays as it is.</summary>
    public virtual void MakePixelPerfect() { }
}

public abstract class UIBasicSprite : UIWidget
{
    public enum Type { Simple, Sliced, Tiled, Filled, Advanced }
    public enum Flip { Nothing, Horizontally, Vertically, Both }
    public enum FillDirection { Horizontal, Vertical, Radial90, Radial180, Radial360 }

    [SerializeField] protected Type mType = Type.Simple;
    [SerializeField] protected Flip mFlip = Flip.Nothing;
    [SerializeField] protected FillDirection mFillDirection = FillDirection.Radial360;
    [SerializeField] protected float mFillAmount = 1f;

    public Type type { get { return mType; } set { mType = value; } }
    public Flip flip { get { return mFlip; } set { mFlip = value; } }
    public FillDirection fillDirection { get { return mFillDirection; } set { mFillDirection = value; } }
    public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}

public class UISprite : UIBasicSprite
{
    [SerializeField] UIAtlas mAtlas;
    [SerializeField] string mSpriteName = "";

    public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }
    public string spriteName { get { return mSpriteName; } set { mSpriteName = value ?? ""; } }
}

public class UITexture : UIBasicSprite
{
    [SerializeField] Texture mTexture;
    [SerializeField] Shader mShader;
    [SerializeField] Rect mRect = new Rect(0f, 0f, 1f, 1f);

    public Texture mainTexture { get { return mTexture; } set { mTexture = value; } }
    public Shader shader { get { return mShader; } set { mShader = value; } }
    public Rect uvRect { get { return mRect; } set { mRect = value; } }
}

public class UILabel : UIWidget
{
    public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }
    public enum Effect { None, Shadow, Outline, Outline8 }

    [SerializeField] string mText = "";
    [SerializeField] int mFontSize = 16;
    [SerializeField] int mSpacingY;
    [SerializeField] Font mTrueTypeFont;
    [SerializeField] UIFont mFont;
    [SerializeField] Overflow mOverflow = Overflow.ShrinkContent;
    [SerializeField] Effect mEffectStyle = Effect.None;
    [SerializeField] Color mEffectColor = Color.black;
    [SerializeField] bool mApplyGradient;

    /// <summary>The text as set, colour tags ([ff0000] ... [-]) included.</summary>
    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; FitSize(); }
    }
    public int fontSize { get { return mFontSize; } set { mFontSize = value; FitSize(); } }
    public int spacingY { get { return mSpacingY; } set { mSpacingY = value; FitSize(); } }
    public Font trueTypeFont { get { return mTrueTypeFont; } set { mTrueTypeFont = value; } }
    public UIFont bitmapFont { get { return mFont; } set { mFont = value; } }
    public Overflow overflowMethod { get { return mOverflow; } set { mOverflow = value; FitSize(); } }
    public Effect effectStyle { get { return mEffectStyle; } set { mEffectStyle = value; } }
    public Color effectColor { get { return mEffectColor; } set { mEffectColor = value; } }
    public bool applyGradient { get { return mApplyGradient; } set { mApplyGradient = value; } }

    /// <summary>
    /// A label that resizes itself takes the size of its text, counting each visible character
    /// (colour tags left out) as one font size wide and each line as one font size high.
    /// </summary>
    void FitSize()
    {
        if (mOverflow != Overflow.ResizeFreely && mOverflow != Overflow.ResizeHeight) return;
        string plain = System.Text.RegularExpressions.Regex.Replace(mText, @"\[([0-9a-fA-F]{6}|-)\]", "");
        string[] lines = plain.Split('\n');
        int longest = 0;
        foreach (var l in lines) if (l.Length > longest) longest = l.Length;
        if (mOverflow == Overflow.ResizeFreely) width = longest * mFontSize;
        height = lines.Length * mFontSize + (lines.Length - 1) * mSpacingY;
    }
}

public class UIPanel : UIRect
{
    [SerializeField] float mAlpha = 1f;
    [SerializeField] int mDepth;

    public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
    public int depth { get { return mDepth; } set { mDepth = value; } }
    /// <summary>Whether anchors follow the panel's offset; kept only.</summary>
    public bool anchorOffset;
}

public class UIRoot : MonoBehaviour
{
    /// <summary>The screen size the UI is laid out for.</summary>
    public int manualWidth = 1280;
    public int manualHeight = 720;
}

/// <summary>One sprite of an atlas.</summary>
public class UISpriteData
{
    public string name = "";
}

/// <summary>
/// A sprite atlas. The atlases here are blank placeholders without sprite lists, so every
/// non-empty sprite name is found in them.
/// </summary>
public class UIAtlas : MonoBehaviour
{
    [SerializeField] Material material;

    public Material spriteMaterial { get { return material; } set { material = value; } }

    public UISpriteData GetSprite(string name)
    {
        return string.IsNullOrEmpty(name) ? null : new UISpriteData { name = name };
    }
}

/// <summary>A bitmap font; labels only hold a reference to it.</summary>
public class UIFont : MonoBehaviour { }
