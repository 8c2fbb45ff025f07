/*
 * Login state that opens the login window and loads the GameLogin scene asynchronously. When
 * loading completes it spawns the dengluye object and plays its animation, and OnExit destroys
 * that object.
 */
using UnityEngine;

public class GameLoginState : SolriRix.StateControl.ISimpleState
{
	/// <summary>
	/// Null until LoadComplete runs, which is why OnExit checks it before destroying.
	/// </summary>
	private GameObject dengluye;

    public string GetName()
    {
        return GameStateNames.STATE_GAME_LOGIN;
    }

    public void OnEnter()
    {
        GameCenter.WindowManager.OpenWindow("UILogin", GameUIProxy.eUILayer.Normal);
		GameUIProxy.Instance.AsyncLoadScene("GameLogin", LoadComplete);
    }

    private void LoadComplete()
    {
        var light = GameCenter.Resources.Load("dengluye", false);
        dengluye = GameObject.Instantiate(light, Vector3.zero, Quaternion.identity) as GameObject;
        Animation ani = dengluye.GetComponentInChildren<Animation>();
        // "go" plays first and "ani" is queued to start when it ends.
        ani.Play("go");
        ani.PlayQueued("ani");
    }

    public void OnExit()
    {
        if (dengluye != null)
        {
            GameObject.Destroy(dengluye);
        }
    }
}
