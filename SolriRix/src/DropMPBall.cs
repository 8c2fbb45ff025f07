/*
 * Once collected, the ball flies to the player's center bone, then restores mana by a share of max
 * MP, shows the amount in blue, plays an effect and destroys itself.
 */
using UnityEngine;

public class DropMPBall : DropProp 
{
    public override void Collect(object obj)
    {
        base.Collect(obj);
		// The flight takes distance / 5 seconds and aims at where the bone was at the moment of
		// collection, not where it is later.
		DG.Tweening.DOTween.To(() => { return transform.position; }, 
				pos => { transform.position = pos; }, BattleActorMgr.Instance.ActorPlayer.GetBone(NodePoint.Center).position, Vector3.Distance(BattleActorMgr.Instance.ActorPlayer.GetBone( NodePoint.Center).position, transform.position) / 5)
            .SetEase(DG.Tweening.Ease.InCubic).OnComplete(
            delegate
            {
                // MPBallPercent is in ten-thousandths of MaxMP and the result is truncated; e.g.
                // 250 with MaxMP 1000 gives 25.
                int revValue = (int)(BattleSystem.Instance.CurMapDataModel.MPBallPercent * 0.0001f * BattleActorMgr.Instance.ActorPlayer.Attributes.GetAttr(BattleAttribute.AttrType.MaxMP).val);
                BattleActorMgr.Instance.ActorPlayer.Mana += revValue;
				GameCenter.TipsPool.ShowHurt(BattleActorMgr.Instance.ActorPlayer.GetBone(NodePoint.OverHead).position, revValue.ToString(), eGameFont.FightFont, GameString.eColor.HURT_Blue, 35);
                string path = string.Format("{0}{1}", "Effect/Scenes/", "effect_scenes_huilan");
                GameObject obj1 = LocalResManager.Instance.InstRes(path, "effect_scenes_huilan", position: BattleActorMgr.Instance.ActorPlayer.GetBone(NodePoint.Center).position);
                Destroy(obj1, 3);
                Destroy(gameObject);
            }
        );

	}
}
