/*
 * Once collected, the box stops taking hits, glides over 1.5 s to the camera's x at y 6.5, z
 * -3.28, and then destroys itself.
 */
using DG.Tweening;
using UnityEngine;

public class DropBox : DropProp 
{
	public override void Collect(object obj)
	{
		base.Collect(obj);
		DOTween.To(() => { return transform.position; }, 
		pos => { transform.position = pos; }, new Vector3(BattleSystem.Instance.cam_Main.transform.position.x,  6.5f, -3.28f), 1.5f)
			.SetEase(Ease.Linear).OnComplete(
				delegate 
				{
					Destroy(gameObject);
				}
			);
	}
}
