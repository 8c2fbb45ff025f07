/*
 * A variant of the confirm dialog that adds a check toggle, whose state is passed to the OK
 * callback along with a stored parameter. SetPopup sets the text, callback and labels for each
 * use. Both buttons end in Cancel_Click, which clears the stored callback and parameter and closes
 * the window.
 */
using System;
using UnityEngine;

public class UIPopup2 : UIWindow
{
	public UILabel lab_Text;

	public Transform t_buttons;

	public GameObject btn_cancel;

	public GameObject btn_ok;

	public UILabel lab_OkLabel;

	public UIToggle tg_check;

	private Action<object, bool> OnOkClick;

	private object okCallbakParam;

	public override void BindComponent()
	{
		QUtil.FindTo(base.transform, "buttons", ref this.t_buttons);
		QUtil.FindTo<UILabel>(base.transform, "Text", ref this.lab_Text);
		QUtil.FindTo<UIToggle>(base.transform, "check", ref this.tg_check);
		QUtil.FindTo(base.transform, "buttons/btn_cancel", ref this.btn_cancel);
		QUtil.FindTo(base.transform, "buttons/btn_ok", ref this.btn_ok);
		QUtil.FindTo<UILabel>(base.transform, "buttons/btn_ok/Label", ref this.lab_OkLabel);
	}

	protected override void OnInit()
	{
		GameButton.Get(this.btn_ok).onClick = new GameButton.OnGameButtonClick(this.Ok_Click);
		GameButton.Get(this.btn_cancel).onClick = new GameButton.OnGameButtonClick(this.Cancel_Click);
	}

	public void SetPopup(string text, Action<object, bool> onOk, object param, string okText)
	{
		this.lab_Text.text = text;
		this.OnOkClick = onOk;
		this.okCallbakParam = param;
		// The toggle is reset to unchecked on every SetPopup, so a tick from an earlier use never
		// carries over.
		this.tg_check.value = false;
		Transform transform = this.btn_ok.transform;
		if (this.OnOkClick == null)
		{
			this.btn_cancel.SetActive(false);
			this.btn_ok.transform.localPosition = new Vector3(0f, transform.localPosition.y, transform.localPosition.z);
		}
		else
		{
			this.btn_cancel.SetActive(true);
			this.btn_ok.transform.localPosition = new Vector3(165f, transform.localPosition.y, transform.localPosition.z);
		}
		if (okText != null)
		{
			this.lab_OkLabel.text = okText;
		}
		else
		{
			GameUIExtend.TextLocalize(this.lab_OkLabel, "ok", new object[0]);
		}
	}

	/// <summary>
	/// Cancel runs no callback. It is also the shared close path that Ok_Click calls after invoking
	/// the OK callback.
	/// </summary>
	private eClickResult Cancel_Click(GameButton gb)
	{
		this.OnOkClick = null;
		this.okCallbakParam = null;
		base.Close(false);
		return eClickResult.None;
	}

	private eClickResult Ok_Click(GameButton gb)
	{
		if (this.OnOkClick != null)
		{
			// The toggle is read at click time, so the callback receives whether the box is
			// checked at the moment OK is pressed.
			this.OnOkClick(this.okCallbakParam, this.tg_check.value);
		}
		this.Cancel_Click(gb);
		return eClickResult.None;
	}
}
