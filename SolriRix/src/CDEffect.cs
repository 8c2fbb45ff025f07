/*
 * On every physics step, sets b_isCDing to true while the player still has cooldown left on
 * n_SkillID. The flag is left unchanged when there is no player or the skill id is unknown.
 */
using UnityEngine;

public class CDEffect : MonoBehaviour
{
    public int n_SkillID;

    public bool b_isCDing;
    public void FixedUpdate()
    {
        if (BattleActorMgr.Instance.ActorPlayer == null) return;
        if (!BattleSkillManager.Instance.SkillExists(n_SkillID))
        {
            return;
        }
        float time = BattleActorMgr.Instance.ActorPlayer.GetSkillCooldownTimeLeft(n_SkillID);
        if (time > 0)
        {
            b_isCDing = true;
        }
        else
        {
            b_isCDing = false;
        }
    }
}
