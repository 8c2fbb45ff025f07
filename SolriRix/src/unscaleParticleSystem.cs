/*
 * While Time.timeScale is exactly 0, advances every particle system found under this object at
 * Awake by unscaled frame time. When b_autoDel is set, it destroys the object once the paused time
 * adds up to f_DelTime; time that passes while unpaused is not counted.
 */
using UnityEngine;

public class unscaleParticleSystem : MonoBehaviour {
	
	public	bool b_autoDel;

	public	float f_DelTime;

	float _delTime;

	private ParticleSystem[] _particleSystem;

	void Awake () {
		
		_particleSystem = gameObject.GetComponentsInChildren<ParticleSystem>();
	}
	
	// Update is called once per frame
	public void Update () {
	
		if(Time.timeScale == 0)
		{
			for(int i = 0; i < _particleSystem.Length;i++)
			{
				_particleSystem[i].Simulate(Time.unscaledDeltaTime, true, false);
				_particleSystem[i].Play();
			}
			
			if(b_autoDel)
			{
				_delTime = _delTime + Time.unscaledDeltaTime;
				if(_delTime >= f_DelTime)
				{
					Destroy(gameObject);
				}
			}
		}

		
	}
}
