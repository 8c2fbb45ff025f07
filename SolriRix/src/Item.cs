/*
 * Stack item built from a server message; all behavior comes from ItemBase.
 */
using S1;

public class Item : ItemBase {
    public Item(SCPlayerItem item) : base (item.id, item.itemId, item.number, item.containerType) {

    }
}
