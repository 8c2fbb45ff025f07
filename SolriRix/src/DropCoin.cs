/*
 * Once collected, the coin stops taking hits, accelerates (InCubic) over 1 s to a point 0.76 right
 * of the camera's x at y 6.5, z -3.28, and then destroys itself.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 掉落金币
/// </summary>
public class DropCoin : DropProp 
{
	public override void Collect(object obj)
    {
		base.Collect(obj);
		DOTween.To(() => { return transform.position; }, 
			pos => { transform.position = pos; }, new Vector3(BattleSystem.Instance.cam_Main.transform.position.x + 0.76f, 6.5f, -3.28f), 1f)
			.SetEase(Ease.InCubic).OnComplete(
			delegate 
			{
				Destroy(gameObject);
			}
		);
	}
}
