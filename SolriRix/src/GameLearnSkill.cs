/*
 * Skill icon for a learning screen that shows its learn state with a mask sprite, a lock sprite
 * and a red dot. BindComponent must have found the "mask" and "lock" children before ChangeState
 * is called.
 */
using UnityEngine;

public class GameLearnSkill : GameIcon
{
    public SkillLearnState LearnState;
    public UISprite       UnlearnMask;
    public UISprite LockImg;

    private BattleSkillDesc desc;
    

    public override void BindComponent()
    {
        base.BindComponent();
        UnlearnMask = this.FindComponent<UISprite>(base.transform, "mask");
        LockImg = this.FindComponent<UISprite>(base.transform, "lock");
    }

    /// <summary>
    /// Lock shows both mask and lock, Unlearn shows only the mask and adds a red dot at (45,45),
    /// and Learned hides both; Lock and Learned remove the red dot.
    /// </summary>
    public void ChangeState(SkillLearnState state)
    {
        LearnState = state;
        switch (LearnState)
        {
            case SkillLearnState.Lock:
                                 UnlearnMask.gameObject.SetActive(true);
                                 LockImg.gameObject.SetActive(true);
                                 transform.RemoveReddot(false);
                                 break;
            case SkillLearnState.Unlearn:
                                 UnlearnMask.gameObject.SetActive(true);
                                 LockImg.gameObject.SetActive(false);
                                 transform.AttachReddot(new Vector3(45,45));
                                 break;
            case SkillLearnState.Learned:
                                 UnlearnMask.gameObject.SetActive(false);
                                 LockImg.gameObject.SetActive(false);
                                 transform.RemoveReddot(false);
                                 break;
        }
    }


    
}
