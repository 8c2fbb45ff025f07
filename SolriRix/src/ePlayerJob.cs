/// <summary>
/// Job ids 1 to 3 (UICreateRole's radio index plus one).
/// </summary>
public enum ePlayerJob
{
    Soldier = 1,
    Mage = 2,
}
