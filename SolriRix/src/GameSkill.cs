/*
 * Battle skill button with a radial cooldown mask. SetSkill resets the cooldown and routes clicks
 * to UseSkill, which sends a cast request. If the request is accepted, the button starts a
 * cooldown and its collider is disabled. Update counts the cooldown down and refills the mask. The
 * C2C_CleanSkillCD message, listened for in Init, ends any cooldown at once.
 */
using UnityEngine;

public class GameSkill : GameIcon
{
    public UISprite coolMask;
    public int skillId;
    public float skillCoolTime;
    private float currentCoolTime;
    private bool cooling;
    

    private BoxCollider boxCollider;

    private UIDataModels.CastSkillModel model;


    public override void BindComponent()
    {
        base.BindComponent();
        coolMask = FindComponent<UISprite>(base.transform, "mask");
    }
    public override void Init()
    {
        SetSkill(m_iconName, skillId, skillCoolTime);
        
        // The listener is added on each Init call.
        NotifySystem.Listen(eNotifyMessage.C2C_CleanSkillCD,CleanCD);

    }

    /// <summary>
    /// call in battle
    /// </summary>
    public void SetSkill(string iconName, int skillId, float coolTime)
    {
        if (coolMask != null)
        {
            coolMask.type = UIBasicSprite.Type.Filled;
            coolMask.flip = UIBasicSprite.Flip.Nothing;
            coolMask.fillDirection = UIBasicSprite.FillDirection.Radial360;
            // Fill 0 means no cooldown is shown; Update later sets it to the fraction of time
            // remaining.
            coolMask.fillAmount = 0;
        }
        this.skillId = skillId;
        this.skillCoolTime = coolTime;
        this.currentCoolTime = 0;
        this.cooling = false;
        this.boxCollider = GetComponent<BoxCollider>();

        // This replaces any previous onClick, so the button's click path always ends in UseSkill.
        this.onClick = UseSkill;
        SetIcon(eIconType.skill, iconName, base.m_count);

        model = new UIDataModels.CastSkillModel();
    }

    public void SetEmptySkill()
    {
        SetEmptyIcon();
        skillId = 0;
        skillCoolTime = 0f;
        currentCoolTime = 0;
        cooling = false;
        onClick = null;
        model = null;

        coolMask.fillAmount = 0f;
    }

    private eClickResult UseSkill(GameButton gb)
    {
        // returnValue is cleared before Send and read right after it, so a cast counts only if a
        // handler set it to true during the Send call.
        model.skillID = skillId;
        model.coolTime = skillCoolTime;
        model.returnValue = false;
        NotifySystem.Send(eNotifyMessage.C2C_CastSkill,model);
        // A skill with zero cooldown never disables its button.
        if (skillCoolTime > 0 && model.returnValue)
        {
            this.currentCoolTime = this.skillCoolTime;
            this.cooling = true;
            if (boxCollider)
            {
                this.boxCollider.enabled = false;
            }
        }
        // None makes GameButton play the button sound on every press, whether or not the cast was
        // accepted.
        return eClickResult.None;
    }
    
	private void Update ()
	{
	    if (cooling && currentCoolTime > 0)
	    {
	        currentCoolTime -= Time.deltaTime;
	        // Only a negative remainder ends the cooldown here; CleanCD ends it directly by
	        // clearing cooling and enabling the collider.
	        if (currentCoolTime < 0)
	        {
	            currentCoolTime = 0;
	            cooling = false;
                if (boxCollider)
                {
                    this.boxCollider.enabled = true;
                }
	            if (GameUIProxy.Instance.UIlayerCount(GameUIProxy.eUILayer.Popup) < 1 )
	            {
                    this.transform.PlayUIEffect("effect_jncd", 1f);
	            }
	        }
	        // Fill is remaining over total: a 4-second skill with 1 second left shows 0.25.
	        coolMask.fillAmount = this.currentCoolTime / this.skillCoolTime;
	    }
	}

    /// <summary>
    /// Runs on C2C_CleanSkillCD and ends the cooldown at once, without the effect Update plays.
    /// </summary>
    private void CleanCD(object obj)
    {
        this.currentCoolTime = 0;
        this.cooling = false;
        if (boxCollider)
        {
            this.boxCollider.enabled = true;
        }
        coolMask.fillAmount = 0f;
    }
}
