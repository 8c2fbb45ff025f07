/*
 * A window that binds no components and sets nothing up on init.
 */
using DG.Tweening;
using S1;
using UnityEngine;

public class UIBackground : UIWindow
{
    public override void BindComponent()
    { 
    }

    protected override void OnInit()
    { 
    }
}
