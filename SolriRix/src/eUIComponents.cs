/// <summary>
/// UI component kinds numbered 0 to 3 in declaration order.
/// </summary>
public enum eUIComponents
{
    ItemInfoComponent,
    ItemBagComponent,
    RoleAttributeComponent,
    RoleEquipComponent,
}
