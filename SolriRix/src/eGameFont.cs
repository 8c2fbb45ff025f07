/// <summary>
/// Font choices: DefaultFont 0, FightFont 1, ngui_Refractive 2.
/// </summary>
public enum eGameFont
{
    DefaultFont,
    FightFont,
    ngui_Refractive
}
