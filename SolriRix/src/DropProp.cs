/*
 * Base pickup behaviour: Collect turns off any Collider, so later raycasts skip this object.
 */
using UnityEngine;

/// <summary>
/// 战斗掉落物
/// </summary>
public class DropProp : MonoBehaviour
{
	protected Timer m_timer;

	private void Start()
	{
	}

	/// <summary>
	/// 拾取物品
	/// </summary>
	public virtual void Collect(object obj)
	{
		if (GetComponent<Collider>() != null)
		{
			GetComponent<Collider>().enabled = false;
		}
	}
}
