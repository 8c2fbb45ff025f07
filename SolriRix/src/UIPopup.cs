/*
 * A confirm dialog with a text, an OK button and an optional cancel button, configured for each
 * use by SetPopup. The callbacks and the OK parameter are kept in fields until a button is
 * clicked. Each click runs its callback, if there is one, and then ClosePopup clears the OK
 * callback and parameter and closes the window.
 */
using System;
using UnityEngine;

public class UIPopup : UIWindow
{
	public UILabel lab_Text;

	public Transform t_buttons;

	public GameObject btn_cancel;

	public GameObject btn_ok;

	public UILabel lab_OkLabel;

	public UILabel lab_CancelLabel;

	private Action<object> OnOkClick;

	private Action OnCancelClick;

	private object okCallbakParam;

	public override void BindComponent()
	{
		QUtil.FindTo(base.transform, "buttons", ref this.t_buttons);
		QUtil.FindTo<UILabel>(base.transform, "Text", ref this.lab_Text);
		QUtil.FindTo(base.transform, "buttons/btn_cancel", ref this.btn_cancel);
		QUtil.FindTo<UILabel>(base.transform, "buttons/btn_cancel/Label", ref this.lab_CancelLabel);
		QUtil.FindTo(base.transform, "buttons/btn_ok", ref this.btn_ok);
		QUtil.FindTo<UILabel>(base.transform, "buttons/btn_ok/Label", ref this.lab_OkLabel);
	}

	protected override void OnInit()
	{
		GameButton.Get(this.btn_ok).onClick = new GameButton.OnGameButtonClick(this.Ok_Click);
		GameButton.Get(this.btn_cancel).onClick = new GameButton.OnGameButtonClick(this.Cancel_Click);
	}

	/// <summary>
	/// Passing a null onOk gives a single-button notice: cancel is hidden and OK is centred at x 0.
	/// Otherwise cancel is shown and OK sits at x 165. Only x changes; y and z keep the button's
	/// current position. A null okText or cancelText falls back to the localized ok or cancel text.
	/// </summary>
	public void SetPopup(string text, Action<object> onOk, object param, Action onCancel, string okText, string cancelText)
	{
		this.lab_Text.text = text;
		this.OnOkClick = onOk;
		this.OnCancelClick = onCancel;
		this.okCallbakParam = param;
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
		if (cancelText != null)
		{
			this.lab_CancelLabel.text = cancelText;
		}
		else
		{
			GameUIExtend.TextLocalize(this.lab_CancelLabel, "cancel", new object[0]);
		}
	}

	private eClickResult Cancel_Click(GameButton gb)
	{
		if (this.OnCancelClick != null)
		{
			this.OnCancelClick();
		}
		this.ClosePopup();
		return eClickResult.None;
	}

	private void ClosePopup()
	{
		this.OnOkClick = null;
		this.okCallbakParam = null;
		base.Close(false);
	}

	/// <summary>
	/// The stored parameter is handed to the OK callback first, and only then cleared by
	/// ClosePopup, so the callback still receives it.
	/// </summary>
	private eClickResult Ok_Click(GameButton gb)
	{
		if (this.OnOkClick != null)
		{
			this.OnOkClick(this.okCallbakParam);
		}
		this.ClosePopup();
		return eClickResult.None;
	}
}
