/*
 * Combat-power change popup: it sets a localized up or down text, an arrow and a "old +diff"
 * label, then fades in for 0.3 s, waits 0.7 s and fades out over 1 s. Both tweens ignore
 * Time.timeScale, since SetUpdate(true) is set on each. A new change during the wait or fade-out
 * restarts the hold from full alpha. During the fade-in only the text changes.
 */
using DG.Tweening;
using UnityEngine;
public class UIPowerTips : MonoBehaviour, IBindComponent, IUIDepth
{
    public UIWidget m_Widget;

    public UILabel lab_tips;
    public UILabel lab_power;
    public UISprite sp_arrow;

    public UISprite sp_bg1;
    public UISprite sp_bg2;
    public UISprite sp_bg3;

    public void BindComponent()
    {
        m_Widget = transform.GetComponent<UIWidget>();
        transform.FindTo("lab_tips", ref lab_tips);
        transform.FindTo("lab_power", ref lab_power);
        transform.FindTo("Container/Sprite", ref sp_arrow);
        transform.FindTo("bg", ref sp_bg1);
        transform.FindTo("bg2", ref sp_bg2);
        transform.FindTo("bg3", ref sp_bg3);
    }

    public void SetUIDepth(int depth)
    {
        // Layers run bottom to top: the three backgrounds, then the arrow, with both labels
        // sharing the top depth.
        sp_bg1.depth = depth + 1;
        sp_bg2.depth = depth + 2;
        sp_bg3.depth = depth + 3;
        sp_arrow.depth = depth + 4;
        lab_tips.depth = depth + 5;
        lab_power.depth = lab_tips.depth;
    }

    public void ShowPowerChange(int oldPower, int newPower)
    {
        // Equal powers take the else branch (down text, red arrow) but count as non-negative
        // below.
        if (newPower > oldPower)
        {
            lab_tips.TextLocalize("power_up");
            sp_arrow.flip = UIBasicSprite.Flip.Horizontally;
            sp_arrow.color = Color.white;
        }
        else
        {
            lab_tips.TextLocalize("power_down");
            sp_arrow.flip = UIBasicSprite.Flip.Nothing;
            sp_arrow.color = Color.red;
        }

        int power = newPower - oldPower;
        // Zero and gains get "+" and green; for a loss the minus sign comes from ToString.
        string prefix = power > -1 ? "+" : string.Empty;
        string powerInc = power > -1
            ? GameString.GetHexColor(GameString.eColor.HURT_Green)
            : GameString.GetHexColor(GameString.eColor.HURT_Red);
        // NGUI color markup: 1000 to 1200 gives "1000 [green hex]+200[-]", and 1200 to 1000 gives
        // "1200 [red hex]-200[-]".
        lab_power.text = string.Format("{0} [{3}]{1}{2}[-]", oldPower.ToString(), prefix, power.ToString(), powerInc);

        // If a hide tween is live, it is killed and a new hold-and-fade-out starts from full
        // alpha. Only when no show tween is playing does a fresh fade-in start from zero.
        if (_t2 != null&& _t2.IsPlaying())
        {
            m_Widget.alpha = 1f;
            _t2.Kill();
            PlayHide();
        }else if (_t1 == null || _t1.IsPlaying() == false)
	    {
            m_Widget.alpha = 0f;
            PlayShow();
	    }

    }

    Tween _t1, _t2;
    
    void PlayShow()
    {
        // The fade-in starts from a fixed 0, and when it completes it hands over to PlayHide.
        _t1 = DOTween.To(() => 0f, (a) => m_Widget.alpha = a, 1f, 0.3f).SetEase(Ease.InCirc).SetUpdate(true).OnComplete(PlayHide);
    }

    void PlayHide()
    {
        // The delay gives the 0.7 s hold. Clearing both tweens on completion lets the next change
        // start a fresh fade-in.
        _t2 = DOTween.To(() => 1f, (a) => m_Widget.alpha = a, 0f, 1f).SetDelay(0.7f).SetEase(Ease.InCirc).SetUpdate(true).OnComplete(()=>
        { 
            _t1 = null;
            _t2 = null;
        });
    }

}
