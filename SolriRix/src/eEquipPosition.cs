/// <summary>
/// Equipment slots numbered 1 to 10; zero matches no slot.
/// </summary>
public enum eEquipPosition
{
    MainWeapon = 1,
    Secondary = 2,
    Waist = 3,
    Ring = 4,
    Head = 5,
    Chest = 6,
    Legs = 7,
    Feet = 8,
    Necklace = 9,
    Wrist = 10,
}
