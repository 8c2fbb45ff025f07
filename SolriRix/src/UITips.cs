/*
 * Floating tip label taken from a pool. A caller fills it with one of the Set overloads, places it
 * with the chained position setters, then calls PlayTween. The tween first pops the scale, then
 * TipsUpMove raises the tip by the given height while fading it out, and when the fade ends the
 * tip returns itself to GameCenter.TipsPool. Every tween uses SetUpdate(true), so it ignores
 * Time.timeScale.
 */
using UnityEngine;
using DG.Tweening;

public class UITips : MonoBehaviour, IBindComponent, IUIDepth
{
	public UILabel mLabel;
	public UISprite mSprite;
	public UIWidget mWidget;
	
	private float origin;
	/// <summary>
	/// Font last applied to mLabel, so Set calls FontManager only when the font changes.
	/// </summary>
	private eGameFont mFont;
	private float mFloatingHeight;
	private float mDuration;

	private void Awake()
	{
		mFont = eGameFont.DefaultFont;
		GameCenter.FontManager.SetFont(mLabel, eGameFont.DefaultFont);
	}

	public void BindComponent()
	{
		mWidget = GetComponent<UIWidget>();
		QUtil.FindTo<UILabel>(transform, "Label", ref mLabel);
		QUtil.FindTo<UISprite>(transform, "Sprite", ref mSprite);
	}
	
	public void SetUIDepth(int depth)
	{
		mSprite.depth = depth;
		// The label sits one depth above the background so the text draws on top.
		mLabel.depth = depth + 1;
	}

	/// <summary>
	/// The shorter Set overloads fill a missing font with DefaultFont and a missing color with
	/// White.
	/// </summary>
	public UITips Set(string text, bool showBg)
	{
		return Set(text, eGameFont.DefaultFont, GameString.eColor.White, showBg);
	}

	public UITips Set(string text, GameString.eColor color, bool showBg)
	{
		return Set(text, eGameFont.DefaultFont, color, showBg);
	}

	public UITips Set(string text, eGameFont font, bool showBg)
	{
		return Set(text, font, GameString.eColor.White, showBg);
	}

	public UITips Set(string text, eGameFont font, GameString.eColor color, bool showBg)
	{
		if (mFont != font)
		{
			GameCenter.FontManager.SetFont(mLabel, font);
			mFont = font;
		}
		mLabel.text = GameString.SetStringColor(text, color);
		// Resets the alpha that the fade in TipsUpMove drove to 0, so a tip reused from the pool
		// is visible again.
		mWidget.alpha = 1f;
		if (showBg)
		{
			mSprite.alpha = 0.7f;
			// Pads the background around the text: a label 200 by 30 gets a 340 by 50 sprite.
			mSprite.width = mLabel.width + 140;
			mSprite.height = mLabel.height + 20;
		}
		else
		{
			// The background is only hidden by alpha, so its size stays as last set.
			mSprite.alpha = 0f;
		}
		return this;
	}

	public UITips SetPosition(Vector3 position)
	{
		transform.position = position;
		return this;
	}

	public UITips SetLocalPosition(Vector3 position)
	{
		transform.localPosition = position;
		return this;
	}

	public UITips SetFontSize(int size)
	{
		mLabel.fontSize = size;
		return this;
	}
	
	public void PlayTween(float floatingHeight, float duration, eTipsEffect effect)
	{
		mFloatingHeight = floatingHeight;
		mDuration = duration;
		switch (effect)
		{
			case eTipsEffect.Default:
			default:
				DefaultEffect();
				break;
			case eTipsEffect.Crit:
				CritEffect();
				break;
		}
	}

	private void DefaultEffect()
	{
		// origin stores the starting height that TipsUpMove rises from.
		origin = transform.localPosition.y;
		DOTween.To(() => { return 0.7f; }, scale => { transform.localScale = Vector3.one * scale; }, 1f, 0.2f).SetUpdate(true).OnComplete(TipsUpMove);
	}

	private void CritEffect()
	{
		origin = transform.localPosition.y;
		// Crit grows from 0.7 to 1.7 over 0.3 s with an elastic overshoot and stays at 1.7 while
		// rising; the default effect goes from 0.7 to 1 over 0.2 s.
		DOTween.To(() => { return 0.7f; }, scale => { transform.localScale = Vector3.one * scale; }, 1.7f, 0.3f).SetEase(Ease.OutElastic).SetUpdate(true).OnComplete(TipsUpMove);
	}

	private void TipsUpMove()
	{
		// Both tweens run for mDuration; the move is measured from origin, so the tip rises by
		// exactly mFloatingHeight, and only the fade's completion recycles the tip.
		DOTween.To(() => { return 0f; }, ty => { transform.localPosition = new Vector3(transform.localPosition.x, origin + ty, transform.localPosition.z); }, mFloatingHeight, mDuration).SetUpdate(true);
		DOTween.To(() => { return 1f; }, a => { mWidget.alpha = a; }, 0f, mDuration).SetEase(Ease.InCirc).SetUpdate(true).OnComplete(() => { GameCenter.TipsPool.RecycleTips(this); });
	}

	private void ExecuteRecycle()
	{
		GameCenter.TipsPool.RecycleTips(this);
	}
}
