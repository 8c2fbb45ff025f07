/*
 * Applies a chosen game font to an NGUI label, as a TrueType font or, for the refractive case, as
 * a bitmap font.
 */
using UnityEngine;

public class FontManager
{
    public Font defaultFont;
    public Font fightFont;
    public UIFont ngui_Refractive;

    //设置字体
    public void SetFont(UILabel label, eGameFont font)
    {
        switch (font)
        {
            case eGameFont.DefaultFont:
            default:
                // Unrecognised values also get the default font; only this case changes the
                // label's line spacing.
                label.spacingY = -4;
                label.trueTypeFont = defaultFont;
                break;
            case eGameFont.FightFont:
                label.trueTypeFont = fightFont;
                break;
            case eGameFont.ngui_Refractive:
                label.bitmapFont = ngui_Refractive;
                break;
        }
    }
}
