/*
 * Once collected, the ball flies to the player's center bone, then heals the player by a share of
 * max HP, shows the amount in green, plays a heal effect and destroys itself.
 */
using UnityEngine;

public class DropHPBall : DropProp 
{
	public override void Collect(object obj)
	{
		base.Collect(obj);
		// The duration is the distance divided by 5, so travel averages 5 units per second; the
		// target is the bone position at the moment of collection.
		DG.Tweening.DOTween.To(() => { return transform.position; }, 
				pos => { transform.position = pos; }, BattleActorMgr.Instance.ActorPlayer.GetBone(NodePoint.Center).position, Vector3.Distance(BattleActorMgr.Instance.ActorPlayer.GetBone(NodePoint.Center).position, transform.position) / 5)
		.SetEase(DG.Tweening.Ease.InCubic).OnComplete(
			delegate 
			{
                // HPBallPercent counts ten-thousandths of MaxHP and the result is truncated; e.g.
                // 500 with MaxHP 2000 heals 100.
                int revValue = (int)(BattleSystem.Instance.CurMapDataModel.HPBallPercent * 0.0001f * BattleActorMgr.Instance.ActorPlayer.Attributes.GetAttr(BattleAttribute.AttrType.MaxHP).val);
                BattleActorMgr.Instance.ActorPlayer.HP += revValue;
				GameCenter.TipsPool.ShowHurt(BattleActorMgr.Instance.ActorPlayer.GetBone(NodePoint.OverHead).position, revValue.ToString(), eGameFont.FightFont, GameString.eColor.HURT_Green, 35);
                string path = string.Format("{0}{1}", "Effect/Scenes/", "effect_scenes_huixue");
                GameObject obj1 = LocalResManager.Instance.InstRes(path, "effect_scenes_huixue", position: BattleActorMgr.Instance.ActorPlayer.GetBone(NodePoint.Center).position);
                // The effect object is removed after 3 s.
                Destroy(obj1, 3);
                Destroy(gameObject);
			}
		);
	}
}
