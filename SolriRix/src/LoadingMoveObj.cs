/*
 * Scrolls a UITexture sideways by moving its uvRect x by 0.8 per second of scaled time.
 */
using UnityEngine;

/// <summary>
/// 控制uiTexture材质动态变化
/// </summary>
public class LoadingMoveObj : MonoBehaviour {

	public UITexture tex;

	float f_Speed = 0.8f;

	public void Update()
	{
		tex.uvRect = new Rect(tex.uvRect.x + Time.deltaTime * f_Speed, tex.uvRect.y,
			                       tex.uvRect.width, tex.uvRect.height);
	}
}
