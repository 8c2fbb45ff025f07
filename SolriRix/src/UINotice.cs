/*
 * Message popup: a string passed on open replaces the label text, while a null, empty or
 * non-string payload keeps the previous text, and OK closes the window.
 */
using UnityEngine;

public class UINotice : UIWindow
{
    public UILabel text;
    public GameObject btn_ok;

    public override void BindComponent()
    {
        QUtil.FindTo(transform, "panel/text", ref text);
        QUtil.FindTo(transform, "panel/btn_ok", ref btn_ok);
    }

    protected override void OnInit()
    {
        GameButton.Get(btn_ok).onClick = Ok_Click;
    }

    public override void OnOpenWindow(object data)
    {
        string str = data as string;
        if (!string.IsNullOrEmpty(str))
        {
            text.text = str;
        }
    }

    eClickResult Ok_Click(GameButton gb)
    {
        Close(true);
        return eClickResult.None;
    }
}
