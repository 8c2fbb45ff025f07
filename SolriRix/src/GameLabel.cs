/*
 * A UILabel that stores a localization key and applies it on Localize.
 */
using UnityEngine;

public class GameLabel : UILabel
{
    public string localizeKey;

    public void Localize() {
        this.TextLocalize(localizeKey);
    }
}
