/*
 * Switches every Animator on this object and its active children to unscaled time at Start.
 */
using UnityEngine;

public class unscaleAnimator : MonoBehaviour 
{
	Animator[] arr_Animator;

	void Start () 
	{
		arr_Animator = gameObject.GetComponentsInChildren<Animator>();
		
		for(int i = 0; i < arr_Animator.Length;i++)
		{
			arr_Animator[i].updateMode = AnimatorUpdateMode.UnscaledTime;
		}
		
	}
	
}
