/*
 * Holds the latest server shop message; SetMallProps replaces the stored reference.
 */
using S1;

public class MallPool {
    public SCPlayerShop mallPropList = new SCPlayerShop();

    public void SetMallProps(SCPlayerShop pSCPlayerShop) {
        mallPropList = pSCPlayerShop;
    }
}
