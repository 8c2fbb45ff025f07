/*
 * Shows a pooled particle effect where the player clicks. Each left-button press takes an effect
 * from an ObjectPool and moves it to the cursor's world position through UICamera.currentCamera.
 * The pool makes copies of ps_effect under this object and gives each copy's UnpauseParticleSystem
 * the pool. It uses Active and Deactiye to show or hide them.
 */
using UnityEngine;
using SolriRix;
using SolriRix.ObjectManage;

public class ScreenFeedback : MonoBehaviour {

	public ParticleSystem ps_effect;
	
	private ObjectPool<ParticleSystem> pool;

	// Use this for initialization
	void Start () {
	
		pool = new ObjectPool<ParticleSystem>(10,Create,DestroyEffect);
		pool.ActiveObject = this.Active;
		pool.DeactiveObject = this.Deactiye;
	}
	
	private void Active(ParticleSystem obj) {
		if (obj != null) {
			obj.gameObject.SetActive(true);
			obj.GetComponent<UnpauseParticleSystem>().enabled = true;
		}
	}
	
	private void DestroyEffect(ParticleSystem obj) {
		Destroy(obj.gameObject);
	}
	
	private void Deactiye(ParticleSystem obj) {
		if (obj != null) {
			obj.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// The ps_effect prefab must carry UnpauseParticleSystem; without it GetComponent returns null
	/// and the next line throws.
	/// </summary>
	private ParticleSystem Create() {
		GameObject obj = GameObject.Instantiate(ps_effect.gameObject);
		obj.transform.parent = gameObject.transform;
		obj.GetComponent<UnpauseParticleSystem>().pool = pool;
		return obj.GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			ParticleSystem obj = pool.Take();
			obj.transform.position = UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition);
		}
	}
}
